// Stand-in for Unity's UnityEngine, which cannot be had here: only the members More Lights calls.
// An asset bundle here is a text file of asset paths, one a line; an asset is an object of its file's name.
using System.IO;
using System.Linq;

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
        private string[] assetPaths;

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var text = new StreamReader(stream).ReadToEnd();
            return new AssetBundle { assetPaths = text.Split('\n').Select(line => line.Trim()).Where(line => line != "").ToArray() };
        }

        public T LoadAsset<T>(string name) where T : Object, new()
        {
            var assetPath = assetPaths.FirstOrDefault(path => path == name || Path.GetFileNameWithoutExtension(path) == name);
            return assetPath == null ? null : new T { name = Path.GetFileNameWithoutExtension(assetPath) };
        }
    }
}
