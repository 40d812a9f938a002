// Stand-in for Unity's UnityEngine, which cannot be had here: only the members More Lights calls.
// An asset bundle here is a text file of asset paths, one a line; an asset is an object of its file's name.
// As in Unity, a bundle reads its stream each time an asset is loaded, so the stream must stay open.
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
    }

    public class MonoBehaviour : Object
    {
    }

    public class AssetBundle : Object
    {
        private Stream stream;

        public static AssetBundle LoadFromStream(Stream stream)
        {
            return new AssetBundle { stream = stream };
        }

        /// <summary>
        /// Any T is made from the name here, where Unity gives null for another type.
        /// </summary>
        public T LoadAsset<T>(string name) where T : Object, new()
        {
            stream.Position = 0;
            var text = new StreamReader(stream, Encoding.UTF8, true, 1024, true).ReadToEnd();
            var assetPaths = text.Split('\n').Select(line => line.Trim()).Where(line => line != "");
            var assetPath = assetPaths.FirstOrDefault(path => path == name || Path.GetFileNameWithoutExtension(path) == name);
            return assetPath == null ? null : new T { name = Path.GetFileNameWithoutExtension(assetPath) };
        }
    }
}
