/*
 * Loads the mod as the host does, invoking its non-public Awake and OnDestroy by reflection, then
 * checks the pieces left in the shared PieceManager list; a second test expects a bundle name that
 * is not embedded to throw.
 */
using System;
using System.Linq;
using System.Reflection;
using Jotunn.Configs;
using Jotunn.Managers;
using MoreLights;
using Xunit;

namespace MoreLightsMod.Tests
{
    public class ModTests
    {
        [Fact]
        public void LoadRegistersTheTwentyLightsAndUnloadCompletes()
        {
            var mod = new Mod();
            typeof(Mod).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mod, null);

            // The list is static and never cleared, so it must hold only this Awake's pieces for
            // the exact comparisons below to pass.
            var pieces = PieceManager.Instance.Pieces;
            var colours = new[] { "cyan", "green", "purple", "red", "white" };
            // Kinds vary slowest: 4 kinds times 5 colours give 20 names, from h_woodtorch_cyan to
            // h_brazierceiling_white.
            var names = new[] { "woodtorch", "groundtorch", "walltorch", "brazierceiling" }
                .SelectMany(kind => colours.Select(colour => "h_" + kind + "_" + colour));
            Assert.Equal(names, pieces.Select(piece => piece.PiecePrefab.name));
            Assert.All(pieces, piece => Assert.Equal(("Hammer", "MoreLights"), (piece.PieceConfig.PieceTable, piece.PieceConfig.Category)));
            AssertRequirements(pieces.First().PieceConfig, ("Wood", 2, true), ("Resin", 2, false), ("GreydwarfEye", 10, true));
            AssertRequirements(pieces.Last().PieceConfig, ("Bronze", 5, true), ("Coal", 2, false), ("Chain", 1, true), ("BoneFragments", 15, true));

            typeof(Mod).GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mod, null);
        }

        [Fact]
        public void AssetBundleNotEmbeddedThrows()
        {
            Assert.Throws<InvalidOperationException>(() => Shared.AssetBundleHelper.GetAssetBundleFromResources("nosuchbundle"));
        }

        private static void AssertRequirements(PieceConfig config, params (string, int, bool)[] expected)
        {
            // Order and count both matter, since the tuples are compared element by element.
            Assert.Equal(expected, config.Requirements.Select(requirement => (requirement.Item, requirement.Amount, requirement.Recover)));
        }
    }
}
