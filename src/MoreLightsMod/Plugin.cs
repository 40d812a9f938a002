/*
 * Registers twenty colored light pieces for the hammer build menu through Jotunn, then applies
 * this assembly's Harmony patches. When BepInEx wakes the plugin, Awake asks AssetBundleHelper for
 * the asset bundle embedded in the assembly. RegisterPrefabs pulls each prefab out of that bundle
 * by name, pairs it with a PieceConfig holding the hammer table, the MoreLights category and a
 * material recipe, and hands the resulting CustomPiece to PieceManager. PatchAll runs only after
 * every piece has been added, and OnDestroy removes the patches made under the same Harmony id.
 * The recipes follow one grid: each of four light shapes has fixed base materials, and each of
 * five colors adds its own ingredient.
 */
using BepInEx;
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;
using Jotunn.Entities;
using Jotunn.Configs;
using Jotunn.Managers;

namespace MoreLights
{

    /// <summary>
    /// BepInDependency defaults to a hard dependency, so BepInEx loads Jotunn before this plugin
    /// and skips this plugin entirely when Jotunn is absent.
    /// </summary>
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    public class Mod : BaseUnityPlugin
    {
        /// <summary>
        /// One string serves as the BepInEx plugin id and as the Harmony instance id below; other
        /// plugins that declare a dependency on this mod must match it exactly.
        /// </summary>
        private const string PluginGUID = "fenvivio.Morelights";
        private const string PluginName = "More Lights";
        /// <summary>
        /// Version BepInEx reports for the plugin, which dependents can compare against a minimum
        /// version.
        /// </summary>
        private const string PluginVersion = "1.0.3";

        /// <summary>
        /// Built by a field initializer, so it exists before Awake runs; its id ties PatchAll and
        /// UnpatchSelf to the same set of patches.
        /// </summary>
        private readonly Harmony harmony = new Harmony(PluginGUID);

        /// <summary>
        /// Unity calls this once when the plugin component wakes. Because registration comes first,
        /// an exception while loading the bundle or a prefab leaves Awake before any Harmony patch
        /// is applied.
        /// </summary>
        private void Awake()
        {
            RegisterPrefabs();
            // With no arguments, PatchAll scans the calling assembly for Harmony patch classes and
            // applies each one under this instance's id.
            harmony.PatchAll();
        }
        private void OnDestroy()
        {
            // Reverts only the patches owned by this Harmony id, so other mods' patches on the
            // same methods stay in place; pieces already handed to PieceManager are not touched
            // here.
            harmony.UnpatchSelf();
        }

        /// <summary>
        /// Asset paths of the twenty prefabs, grouped as four shapes times five colors in the same
        /// order RegisterPrefabs adds them. GetPrefabName maps an entry of this form to the bare
        /// name that LoadAsset takes.
        /// </summary>
        private readonly List<string> moreLightsList = new List<string>()
        {
           "Assets/CustomItems/h_siegemod/torch/h_woodtorch_cyan.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_woodtorch_green.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_woodtorch_purple.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_woodtorch_red.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_woodtorch_white.prefab",

           "Assets/CustomItems/h_siegemod/torch/h_groundtorch_cyan.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_groundtorch_green.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_groundtorch_purple.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_groundtorch_red.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_groundtorch_white.prefab",

           "Assets/CustomItems/h_siegemod/torch/h_walltorch_cyan.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_walltorch_green.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_walltorch_purple.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_walltorch_red.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_walltorch_white.prefab",

           "Assets/CustomItems/h_siegemod/torch/h_brazierceiling_cyan.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_brazierceiling_green.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_brazierceiling_purple.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_brazierceiling_red.prefab",
           "Assets/CustomItems/h_siegemod/torch/h_brazierceiling_white.prefab"
        };


        /// <summary>
        /// Removes the extension first, then the folder prefix. For example
        /// Assets/CustomItems/h_siegemod/torch/h_groundtorch_red.prefab becomes
        /// Assets/CustomItems/h_siegemod/torch/h_groundtorch_red and then h_groundtorch_red. Each
        /// Replace removes every occurrence of its text, not only a trailing or leading one, and a
        /// path from any other folder keeps its directory part.
        /// </summary>
        private string GetPrefabName(string filePath)
        {
            //The file path is formatted like this Assets/CustomItems/h_siegemod/torch/MyPrefab.prefab so we need to convert this into MyPrefab

            string filePathLocal = filePath.Replace(".prefab", "");
            // String.Replace with two strings compares ordinally and case-sensitively, so a prefix
            // with different letter case or with backslashes is left in the result.
            filePathLocal = filePathLocal.Replace("Assets/CustomItems/h_siegemod/torch/", "");
            return filePathLocal;
        }

        /// <summary>
        /// Builds and registers all twenty pieces in a fixed order, one block per prefab: load the
        /// prefab from the bundle by asset name, fill a new PieceConfig, wrap both in a CustomPiece
        /// and add it to PieceManager. Only the asset name and the requirement list change between
        /// blocks. If the helper returns null, the first LoadAsset call throws a
        /// NullReferenceException and no piece is registered.
        /// </summary>
        private void RegisterPrefabs()
        {
            //load the assets bundles..
            AssetBundle assetBundleLocal = Shared.AssetBundleHelper.GetAssetBundleFromResources("morelights");

            //load the assets
            GameObject src = assetBundleLocal.LoadAsset<GameObject>("h_woodtorch_cyan");

            // src holds the prefab named h_woodtorch_cyan; LoadAsset is given the bare asset name,
            // not the full path stored in moreLightsList.
            PieceConfig pieceConfig = new PieceConfig();
            // PieceTable names the build tool whose menu lists the piece; every block here sets
            // Hammer.
            pieceConfig.PieceTable = "Hammer";
            // Every block sets the same category string, so all twenty pieces share one MoreLights
            // tab in the hammer menu.
            pieceConfig.Category = "MoreLights";
            // Recover marks whether the item is given back when the piece is torn down. Here Wood
            // and GreydwarfEye return and Resin does not, so building costs 2 + 2 + 10 = 14 items
            // and removal refunds 12.
            pieceConfig.Requirements = new[]
            {
                new RequirementConfig
                {
                    // Item takes the game's internal item prefab name, such as Wood or
                    // GreydwarfEye, rather than the name shown to players.
                    Item = "Wood",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "GreydwarfEye",
                    Amount = 10,
                    Recover = true
                }
            };

            // The CustomPiece pairs the loaded prefab with its config, and AddPiece then registers
            // it with Jotunn's PieceManager singleton.
            CustomPiece custompiece = new CustomPiece(src, pieceConfig);
            // Each later block repeats this load, configure, wrap and add sequence with its own
            // variables.
            PieceManager.Instance.AddPiece(custompiece);


            //first add the asset
            GameObject src1 = assetBundleLocal.LoadAsset<GameObject>("h_woodtorch_green");

            // Green wood torch: same Hammer table and category as cyan, with src1 loaded from
            // h_woodtorch_green.
            PieceConfig pieceConfig1 = new PieceConfig();
            pieceConfig1.PieceTable = "Hammer";
            pieceConfig1.Category = "MoreLights";
            // Keeps the Wood and Resin base and swaps 10 GreydwarfEye for 2 Guck: 6 items to
            // build, 4 refunded.
            pieceConfig1.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Wood",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Guck",
                    Amount = 2,
                    Recover = true
                }
            };

            CustomPiece custompiece1 = new CustomPiece(src1, pieceConfig1);
            PieceManager.Instance.AddPiece(custompiece1);


            //first add the asset
            GameObject src2 = assetBundleLocal.LoadAsset<GameObject>("h_woodtorch_purple");

            PieceConfig pieceConfig2 = new PieceConfig();
            pieceConfig2.PieceTable = "Hammer";
            pieceConfig2.Category = "MoreLights";
            // Purple is the only color with two color ingredients, 2 Raspberry and 2 Blueberries,
            // giving four requirements: 8 items in, 6 back when Resin is left out of the refund.
            pieceConfig2.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Wood",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Raspberry",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Blueberries",
                    Amount = 2,
                    Recover = true
                }
            };

            CustomPiece custompiece2 = new CustomPiece(src2, pieceConfig2);
            PieceManager.Instance.AddPiece(custompiece2);


            //first add the asset
            GameObject src3 = assetBundleLocal.LoadAsset<GameObject>("h_woodtorch_red");

            PieceConfig pieceConfig3 = new PieceConfig();
            pieceConfig3.PieceTable = "Hammer";
            pieceConfig3.Category = "MoreLights";
            // Red wood torch adds 2 Bloodbag to the base: 6 items, 4 recoverable.
            pieceConfig3.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Wood",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Bloodbag",
                    Amount = 2,
                    Recover = true
                }
            };

            CustomPiece custompiece3 = new CustomPiece(src3, pieceConfig3);
            PieceManager.Instance.AddPiece(custompiece3);


            //first add the asset
            GameObject src4 = assetBundleLocal.LoadAsset<GameObject>("h_woodtorch_white");

            PieceConfig pieceConfig4 = new PieceConfig();
            pieceConfig4.PieceTable = "Hammer";
            pieceConfig4.Category = "MoreLights";
            // White uses 10 BoneFragments, the same amount cyan uses for GreydwarfEye: 14 items
            // in, 12 back.
            pieceConfig4.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Wood",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "BoneFragments",
                    Amount = 10,
                    Recover = true
                }
            };

            CustomPiece custompiece4 = new CustomPiece(src4, pieceConfig4);
            PieceManager.Instance.AddPiece(custompiece4);


            //first add the asset
            GameObject src5 = assetBundleLocal.LoadAsset<GameObject>("h_groundtorch_cyan");

            // Ground torches start here; src5 comes from h_groundtorch_cyan and the five ground
            // colors follow in the same order as the wood torches.
            PieceConfig pieceConfig5 = new PieceConfig();
            pieceConfig5.PieceTable = "Hammer";
            pieceConfig5.Category = "MoreLights";
            // The only base change from the wood torch is 2 recoverable Iron in place of 2 Wood;
            // Resin and the color item stay the same, so cyan again costs 14 and refunds 12.
            pieceConfig5.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Iron",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "GreydwarfEye",
                    Amount = 10,
                    Recover = true
                }
            };

            CustomPiece custompiece5 = new CustomPiece(src5, pieceConfig5);
            PieceManager.Instance.AddPiece(custompiece5);



            //first add the asset
            GameObject src6 = assetBundleLocal.LoadAsset<GameObject>("h_groundtorch_green");

            PieceConfig pieceConfig6 = new PieceConfig();
            pieceConfig6.PieceTable = "Hammer";
            pieceConfig6.Category = "MoreLights";
            // Green ground torch: Iron, Resin and 2 Guck, 6 items with 4 refunded.
            pieceConfig6.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Iron",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Guck",
                    Amount = 2,
                    Recover = true
                }
            };

            CustomPiece custompiece6 = new CustomPiece(src6, pieceConfig6);
            PieceManager.Instance.AddPiece(custompiece6);


            //first add the asset
            GameObject src7 = assetBundleLocal.LoadAsset<GameObject>("h_groundtorch_purple");

            PieceConfig pieceConfig7 = new PieceConfig();
            pieceConfig7.PieceTable = "Hammer";
            pieceConfig7.Category = "MoreLights";
            // Purple ground torch keeps the two berry entries, so it has four requirements and
            // costs 8 items.
            pieceConfig7.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Iron",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Raspberry",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Blueberries",
                    Amount = 2,
                    Recover = true
                }
            };

            CustomPiece custompiece7 = new CustomPiece(src7, pieceConfig7);
            PieceManager.Instance.AddPiece(custompiece7);

            //first add the asset
            GameObject src8 = assetBundleLocal.LoadAsset<GameObject>("h_groundtorch_red");

            PieceConfig pieceConfig8 = new PieceConfig();
            pieceConfig8.PieceTable = "Hammer";
            pieceConfig8.Category = "MoreLights";
            // Red ground torch: Iron, Resin and 2 Bloodbag.
            pieceConfig8.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Iron",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Bloodbag",
                    Amount = 2,
                    Recover = true
                }
            };

            CustomPiece custompiece8 = new CustomPiece(src8, pieceConfig8);
            PieceManager.Instance.AddPiece(custompiece8);

            //first add the asset
            GameObject src9 = assetBundleLocal.LoadAsset<GameObject>("h_groundtorch_white");

            PieceConfig pieceConfig9 = new PieceConfig();
            pieceConfig9.PieceTable = "Hammer";
            pieceConfig9.Category = "MoreLights";
            // White ground torch: Iron, Resin and 10 BoneFragments, 14 items in all.
            pieceConfig9.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Iron",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "BoneFragments",
                    Amount = 10,
                    Recover = true
                }
            };

            CustomPiece custompiece9 = new CustomPiece(src9, pieceConfig9);
            PieceManager.Instance.AddPiece(custompiece9);


            //Wall
            //first add the asset
            GameObject src10 = assetBundleLocal.LoadAsset<GameObject>("h_walltorch_cyan");

            // Wall torches start here with src10 from h_walltorch_cyan, following the same color
            // order.
            PieceConfig pieceConfig10 = new PieceConfig();
            pieceConfig10.PieceTable = "Hammer";
            pieceConfig10.Category = "MoreLights";
            // Wall torches add a third base item, 2 recoverable Copper, between Wood and Resin.
            // Cyan totals 2 + 2 + 2 + 10 = 16 items, of which 14 come back.
            pieceConfig10.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Wood",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Copper",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "GreydwarfEye",
                    Amount = 10,
                    Recover = true
                }
            };

            CustomPiece custompiece10 = new CustomPiece(src10, pieceConfig10);
            PieceManager.Instance.AddPiece(custompiece10);


            //first add the asset
            GameObject src11 = assetBundleLocal.LoadAsset<GameObject>("h_walltorch_green");

            PieceConfig pieceConfig11 = new PieceConfig();
            pieceConfig11.PieceTable = "Hammer";
            pieceConfig11.Category = "MoreLights";
            // Green wall torch: the three base items plus 2 Guck, 8 items with 6 refunded.
            pieceConfig11.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Wood",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Copper",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Guck",
                    Amount = 2,
                    Recover = true
                }
            };

            CustomPiece custompiece11 = new CustomPiece(src11, pieceConfig11);
            PieceManager.Instance.AddPiece(custompiece11);


            //first add the asset
            GameObject src12 = assetBundleLocal.LoadAsset<GameObject>("h_walltorch_purple");

            PieceConfig pieceConfig12 = new PieceConfig();
            pieceConfig12.PieceTable = "Hammer";
            pieceConfig12.Category = "MoreLights";
            // Purple wall torch has five requirements, the most of any wood, ground or wall piece:
            // 10 items, 8 refunded.
            pieceConfig12.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Wood",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Copper",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Raspberry",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Blueberries",
                    Amount = 2,
                    Recover = true
                }
            };

            CustomPiece custompiece12 = new CustomPiece(src12, pieceConfig12);
            PieceManager.Instance.AddPiece(custompiece12);


            //first add the asset
            GameObject src13 = assetBundleLocal.LoadAsset<GameObject>("h_walltorch_red");

            PieceConfig pieceConfig13 = new PieceConfig();
            pieceConfig13.PieceTable = "Hammer";
            pieceConfig13.Category = "MoreLights";
            // Red wall torch: base plus 2 Bloodbag, 8 items.
            pieceConfig13.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Wood",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Copper",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Bloodbag",
                    Amount = 2,
                    Recover = true
                }
            };

            CustomPiece custompiece13 = new CustomPiece(src13, pieceConfig13);
            PieceManager.Instance.AddPiece(custompiece13);


            //first add the asset
            GameObject src14 = assetBundleLocal.LoadAsset<GameObject>("h_walltorch_white");

            PieceConfig pieceConfig14 = new PieceConfig();
            pieceConfig14.PieceTable = "Hammer";
            pieceConfig14.Category = "MoreLights";
            // White wall torch: base plus 10 BoneFragments, 16 items with 14 refunded.
            pieceConfig14.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Wood",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Copper",
                    Amount = 2,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "BoneFragments",
                    Amount = 10,
                    Recover = true
                }
            };

            CustomPiece custompiece14 = new CustomPiece(src14, pieceConfig14);
            PieceManager.Instance.AddPiece(custompiece14);

            //Brazier Ceiling
            //first add the asset
            GameObject src15 = assetBundleLocal.LoadAsset<GameObject>("h_brazierceiling_cyan");

            // Ceiling braziers start here with src15 from h_brazierceiling_cyan, in the same color
            // order.
            PieceConfig pieceConfig15 = new PieceConfig();
            pieceConfig15.PieceTable = "Hammer";
            pieceConfig15.Category = "MoreLights";
            // Braziers use a different base: 5 Bronze and 1 Chain, both recoverable, plus 2 Coal,
            // which is not and takes the place Resin has in the torch recipes. Color amounts also
            // rise, to 15 GreydwarfEye here, so cyan costs 5 + 2 + 1 + 15 = 23 items and refunds
            // 21.
            pieceConfig15.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Bronze",
                    Amount = 5,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Coal",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Chain",
                    Amount = 1,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "GreydwarfEye",
                    Amount = 15,
                    Recover = true
                }
            };

            CustomPiece custompiece15 = new CustomPiece(src15, pieceConfig15);
            PieceManager.Instance.AddPiece(custompiece15);


            //first add the asset
            GameObject src16 = assetBundleLocal.LoadAsset<GameObject>("h_brazierceiling_green");

            PieceConfig pieceConfig16 = new PieceConfig();
            pieceConfig16.PieceTable = "Hammer";
            pieceConfig16.Category = "MoreLights";
            // Green brazier raises Guck from 2 to 3: 11 items, 9 refunded.
            pieceConfig16.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Bronze",
                    Amount = 5,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Coal",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Chain",
                    Amount = 1,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Guck",
                    Amount = 3,
                    Recover = true
                }
            };

            CustomPiece custompiece16 = new CustomPiece(src16, pieceConfig16);
            PieceManager.Instance.AddPiece(custompiece16);


            //first add the asset
            GameObject src17 = assetBundleLocal.LoadAsset<GameObject>("h_brazierceiling_purple");

            PieceConfig pieceConfig17 = new PieceConfig();
            pieceConfig17.PieceTable = "Hammer";
            pieceConfig17.Category = "MoreLights";
            // Purple brazier uses 3 of each berry, making five requirements and 14 items, with 12
            // refunded.
            pieceConfig17.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Bronze",
                    Amount = 5,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Coal",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Chain",
                    Amount = 1,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Raspberry",
                    Amount = 3,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Blueberries",
                    Amount = 3,
                    Recover = true
                }
            };

            CustomPiece custompiece17 = new CustomPiece(src17, pieceConfig17);
            PieceManager.Instance.AddPiece(custompiece17);


            //first add the asset
            GameObject src18 = assetBundleLocal.LoadAsset<GameObject>("h_brazierceiling_red");

            PieceConfig pieceConfig18 = new PieceConfig();
            pieceConfig18.PieceTable = "Hammer";
            pieceConfig18.Category = "MoreLights";
            // Red brazier: base plus 3 Bloodbag, 11 items.
            pieceConfig18.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Bronze",
                    Amount = 5,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Coal",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Chain",
                    Amount = 1,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Bloodbag",
                    Amount = 3,
                    Recover = true
                }
            };

            CustomPiece custompiece18 = new CustomPiece(src18, pieceConfig18);
            PieceManager.Instance.AddPiece(custompiece18);


            //first add the asset
            GameObject src19 = assetBundleLocal.LoadAsset<GameObject>("h_brazierceiling_white");

            PieceConfig pieceConfig19 = new PieceConfig();
            pieceConfig19.PieceTable = "Hammer";
            pieceConfig19.Category = "MoreLights";
            // White brazier: base plus 15 BoneFragments, 23 items with 21 refunded.
            pieceConfig19.Requirements = new[]
            {
                new RequirementConfig
                {
                    Item = "Bronze",
                    Amount = 5,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "Coal",
                    Amount = 2,
                    Recover = false
                },
                new RequirementConfig
                {
                    Item = "Chain",
                    Amount = 1,
                    Recover = true
                },
                new RequirementConfig
                {
                    Item = "BoneFragments",
                    Amount = 15,
                    Recover = true
                }
            };

            CustomPiece custompiece19 = new CustomPiece(src19, pieceConfig19);
            // Last registration; when it returns, RegisterPrefabs ends and Awake goes on to
            // PatchAll.
            PieceManager.Instance.AddPiece(custompiece19);

        }
    }
}
