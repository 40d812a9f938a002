// Stands in for the game loading the plug-in: BepInEx reads Mod's [BepInPlugin] and creates it, Unity calls
// its Awake and, on unload, its OnDestroy; the pieces registered are printed as the Hammer would offer them.
using System;
using System.Linq;
using System.Reflection;
using BepInEx;
using Jotunn.Managers;
using MoreLights;

namespace MoreLightsHost
{
    internal static class Program
    {
        private static void Main()
        {
            // Gives null if Mod lacks [BepInPlugin], and the next line then throws.
            var plugin = typeof(Mod).GetCustomAttribute<BepInPlugin>();
            Console.WriteLine($"Loading {plugin.Name} {plugin.Version}");

            var mod = new Mod();
            // Awake and OnDestroy are non-public, so they need NonPublic; an exception inside
            // either arrives wrapped in TargetInvocationException.
            typeof(Mod).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mod, null);

            foreach (var piece in PieceManager.Instance.Pieces)
            {
                var requirements = piece.PieceConfig.Requirements.Select(requirement =>
                    $"{requirement.Item} x{requirement.Amount}{(requirement.Recover ? "" : " (not recovered)")}");
                Console.WriteLine($"{piece.PiecePrefab.name}  {piece.PieceConfig.PieceTable}/{piece.PieceConfig.Category}  {string.Join(", ", requirements)}");
            }

            typeof(Mod).GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mod, null);
            Console.WriteLine($"Unloaded {plugin.Name}");
        }
    }
}
