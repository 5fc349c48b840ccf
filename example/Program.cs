/*
 * Builds a camera whose lens dirt intensity comes from the first argument and prints that
 * intensity. It then sets each further argument as the plug-in's percent and prints the intensity
 * again.
 */
using System;
using NoDirtyLens;
using UnityEngine;
using UnityEngine.PostProcessing;

// The loader starts the plug-in; the game adds a camera.
new GameObject().AddComponent<Plugin>();
PostProcessingProfile profile = new PostProcessingProfile();
// Settings is a struct, so it is copied, changed and assigned back.
BloomModel.Settings settings = profile.bloom.settings;
settings.lensDirt.intensity = float.Parse(args[0]);
profile.bloom.settings = settings;
GameObject camera = new GameObject();
camera.AddComponent<PostProcessingBehaviour>().profile = profile;
camera.AddComponent<CameraEffects>();
Console.WriteLine(profile.bloom.settings.lensDirt.intensity);
foreach (string percent in args[1..])
{
    Plugin.PercentLensDirtStrength.Value = int.Parse(percent);
    Console.WriteLine(profile.bloom.settings.lensDirt.intensity);
}
