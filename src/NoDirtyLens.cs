/*
 * Scales the bloom lens-dirt intensity of the camera's post-processing profile to a configured
 * percentage of its vanilla value. A Harmony postfix on CameraEffects.Awake applies it when the
 * camera effects start, and changing the config entry reapplies it to the current instance. Both
 * paths go through Apply, which shares one cache of vanilla intensities.
 */
using System.Collections.Generic;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;
using UnityEngine.PostProcessing;

namespace NoDirtyLens
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    public class Plugin : BaseUnityPlugin
    {
        public const string PluginGuid = "Zenverel.NoDirtyLens";
        public const string PluginName = "NoDirtyLens";
        public const string PluginVersion = "1.0.0";

        internal static ConfigEntry<int> PercentLensDirtStrength;

        /// <summary>
        /// Keyed by profile object and never cleared in this code.
        /// </summary>
        private static readonly Dictionary<PostProcessingProfile, float> VanillaIntensity =
            new Dictionary<PostProcessingProfile, float>();

        private static ManualLogSource Log;

        private void Awake()
        {
            // The vanilla strength of each post-processing profile is recorded once
            // (the first time this mod touches that profile) and every change is applied
            // as a percentage of that recording.
            Log = Logger;

            // The default of 0 hides lens dirt entirely until the user raises it.
            PercentLensDirtStrength = Config.Bind(
                "No Dirty Lens",
                "PercentLensDirtStrength",
                0,
                new ConfigDescription(
                    "How strongly smudges show on the screen when looking toward bright light. Vanilla: 100%. [Not synced with Server]",
                    new AcceptableValueRange<int>(0, 100)
                )
            );

            PercentLensDirtStrength.SettingChanged +=
                (_, _) =>
                {
                    // If no CameraEffects exists yet, the postfix applies the value later.
                    if (CameraEffects.instance != null)
                    {
                        Apply(CameraEffects.instance);
                    }
                };

            new Harmony(PluginGuid).PatchAll();
        }

        internal static void Apply(CameraEffects effects)
        {
            PostProcessingBehaviour behaviour = effects.GetComponent<PostProcessingBehaviour>();
            if (behaviour == null || behaviour.profile == null)
            {
                return;
            }

            PostProcessingProfile profile = behaviour.profile;

            BloomModel.Settings settings = profile.bloom.settings;
            // Caching before the first write matters: reading the already-scaled intensity later
            // would compound the percentage.
            if (!VanillaIntensity.TryGetValue(profile, out float vanillaIntensity))
            {
                VanillaIntensity[profile] = vanillaIntensity = settings.lensDirt.intensity;
                Log.LogInfo($"Lens dirt strength on {profile.name}: set to {PercentLensDirtStrength.Value}%.");
            }
            // Example: vanilla 2.0 at 50% gives 2.0 * 50 / 100 = 1.0.
            settings.lensDirt.intensity = vanillaIntensity * PercentLensDirtStrength.Value / 100f;
            // The settings were edited as a copy, so assigning them back is what updates the
            // profile.
            profile.bloom.settings = settings;
        }
    }

    [HarmonyPatch(typeof(CameraEffects), "Awake")]
    internal static class CameraEffectsAwakePatch
    {
        /// <summary>
        /// Runs after the original Awake.
        /// </summary>
        private static void Postfix(CameraEffects __instance)
        {
            Plugin.Apply(__instance);
        }
    }
}
