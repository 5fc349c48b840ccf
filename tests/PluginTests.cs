/*
 * Checks the lens dirt intensity the plug-in leaves in a camera's bloom profile. AddCamera builds
 * each camera with a vanilla intensity and adds CameraEffects last.
 */
using NoDirtyLens;
using UnityEngine;
using UnityEngine.PostProcessing;
using Xunit;

public class PluginTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test adds a new Plugin first.
    /// </summary>
    public PluginTests() => new GameObject().AddComponent<Plugin>();

    private static PostProcessingProfile AddCamera(float vanillaIntensity)
    {
        PostProcessingProfile profile = new PostProcessingProfile();
        BloomModel.Settings settings = profile.bloom.settings;
        settings.lensDirt.intensity = vanillaIntensity;
        profile.bloom.settings = settings;
        GameObject camera = new GameObject();
        camera.AddComponent<PostProcessingBehaviour>().profile = profile;
        camera.AddComponent<CameraEffects>();
        return profile;
    }

    [Fact]
    public void NewCameraLosesLensDirtByDefault() =>
        Assert.Equal(0f, AddCamera(2f).bloom.settings.lensDirt.intensity);

    [Fact]
    public void SettingChangesRescaleLiveCameraFromVanilla()
    {
        PostProcessingProfile profile = AddCamera(2f);
        Plugin.PercentLensDirtStrength.Value = 25;
        // 25 percent of the vanilla 2 gives 0.5.
        Assert.Equal(0.5f, profile.bloom.settings.lensDirt.intensity);
        Plugin.PercentLensDirtStrength.Value = 100;
        // Back to 2: scaled from the vanilla value, not from the current 0.5.
        Assert.Equal(2f, profile.bloom.settings.lensDirt.intensity);
    }

    [Fact]
    public void CameraWithoutProfileIsLeftAlone()
    {
        GameObject camera = new GameObject();
        // No profile is set, so the behaviour's profile stays null.
        camera.AddComponent<PostProcessingBehaviour>();
        Assert.Null(Record.Exception(() => camera.AddComponent<CameraEffects>()));
    }
}
