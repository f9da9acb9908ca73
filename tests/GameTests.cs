using System;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine stand-in's state is static: each test starts from a reset and they run one at a time.
public class GameTests
{
    readonly AudioClip touch = new AudioClip();
    readonly GameObject camera;
    AudioSource sound;

    public GameTests()
    {
        Engine.Reset();
        camera = new GameObject();
        camera.transform.position = new Vector3(0, 10, 0);
        camera.AddComponent<AudioSource>();
    }

    /// <summary>
    /// Each frame is 0.25 s, so four frames make one second; the transition and counter checks are
    /// counted in these steps.
    /// </summary>
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(0.25f);
    }

    T Button<T>() where T : MonoBehaviour, new()
    {
        var button = new GameObject();
        sound = button.AddComponent<AudioSource>();
        T control = button.AddComponent<T>();
        // The tested type needs a public touchse field, or GetField gives null and this call
        // throws; MainCamera is set only where the type has it.
        typeof(T).GetField("touchse").SetValue(control, touch);
        typeof(T).GetField("MainCamera")?.SetValue(control, camera);
        Frames(1);
        return control;
    }

    // A click plays the sound and starts the 1 s move and fade; a second click during it restarts
    // nothing; the scene is asked for just after one second.
    void AssertTransition(Action click, float y, string scene)
    {
        click();
        Assert.Equal(new[] { touch }, sound.played);
        // At 0.5 s into the 1 s move, the camera must not yet be at y.
        Frames(2);
        Assert.NotEqual(y, camera.transform.position.y);
        // The second click plays the sound again, but the checks below show that the move still
        // ends on time and in the same place.
        click();
        Assert.Equal(2, sound.played.Count);
        // These frames reach 1.0 s: the camera is exactly at y and the music at 0, but the scene
        // is asked for only on the fifth frame, at 1.25 s.
        Frames(2);
        Assert.Equal(y, camera.transform.position.y);
        Assert.Equal(0f, camera.GetComponent<AudioSource>().volume);
        Assert.Null(Application.loadedLevelName);
        Frames(1);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void PlayMovesTheCameraUpThenLoadsGame() => AssertTransition(Button<ButtonPlayControl>().OnClick, 45f, "game");

    [Fact]
    public void TrophyMovesTheCameraUpThenLoadsTrophy() => AssertTransition(Button<ButtonTrophyControl>().OnClick, 45f, "trophy");

    [Fact]
    public void TitleMovesTheCameraToHicameraThenLoadsTitle()
    {
        var title = Button<ButtonTitleControl>();
        // This is set after Start has run, so this test passes only if the target height is read
        // at click time.
        title.hicamera = 2.5f;
        AssertTransition(title.OnClick, 2.5f, "title");
    }

    [Fact]
    public void RetryRotateAndMoreAppsActAtOnce()
    {
        // Each Button call replaces sound, so each check below sees only the newest button's
        // single touch; retry asks for the scene without any frame run.
        Button<ButtonRotatControl>().OnClick();
        Assert.Equal(new[] { touch }, sound.played);
        Assert.Null(Application.loadedLevelName);
        Assert.Null(Application.openedURL);

        Button<ButtonRetryControl>().OnClick();
        Assert.Equal(new[] { touch }, sound.played);
        Assert.Equal("game", Application.loadedLevelName);

        Button<ButtonMoreappsControl>().OnClick();
        Assert.Equal(new[] { touch }, sound.played);
        Assert.Equal("http://apps.example/app.php?g=32", Application.openedURL);
    }

    [Fact]
    public void PauseShowsAndHidesPauseObjInTurn()
    {
        var pause = Button<ButtonPauseControl>();
        pause.PauseObj = new GameObject();
        pause.PauseObj.SetActive(false);
        pause.OnClick();
        Assert.True(pause.pause_state && pause.PauseObj.activeSelf);
        pause.OnClick();
        Assert.False(pause.pause_state || pause.PauseObj.activeSelf);
        Assert.Equal(2, sound.played.Count);
    }

    [Fact]
    public void CarDrivesForwardAndTurnsAtEachBound()
    {
        var car = new GameObject().AddComponent<CarControl>();
        car.move = 0.1f;
        car.limit_x0 = car.limit_z0 = 10;
        car.limit_x1 = car.limit_z1 = -10;
        car.lotate = 90;
        // From the origin, four 0.25 s frames reach z 6, which is 0.1 × 60 per second, so move
        // works as a distance per sixtieth of a second.
        Frames(4);
        Assert.Equal(new Vector3(0, 0, 6), car.transform.position);

        // Heading 0, 90, 180 and 270 in turn, each start one step short of the bound ahead.
        var starts = new[] { new Vector3(0, 0, 9), new Vector3(9, 0, 0), new Vector3(0, 0, -9), new Vector3(-9, 0, 0) };
        var ends = new[] { new Vector3(0, 0, 10), new Vector3(10, 0, 0), new Vector3(0, 0, -10), new Vector3(-10, 0, 0) };
        for (int i = 0; i < 4; i++)
        {
            // A 1.5 step from 9 would pass 10, so the checks require the car to stop at the bound
            // and turn by lotate; the position is compared to 4 places because the move uses sine
            // and cosine.
            car.transform.position = starts[i];
            Frames(1);
            Assert.Equal(ends[i].x, car.transform.position.x, 4);
            Assert.Equal(ends[i].z, car.transform.position.z, 4);
            Assert.Equal((i + 1) * 90 % 360, car.transform.localEulerAngles.y);
        }
    }

    [Fact]
    public void DraggingTheMousePansTheCameraUntilReleased()
    {
        camera.AddComponent<CameraControl>().maincamera = camera;
        Input.mousePosition = new Vector3(100, 100, 0);
        Input.mouseButtons[0] = true;
        Frames(1);
        for (int i = 1; i <= 3; i++)
        {
            Input.mousePosition = new Vector3(100 + 10 * i, 100 + 20 * i, 0);
            Frames(1);
        }
        // A drag of 30 px right and 60 px up gives x −3 and z −6: the camera moves against the
        // drag at 0.1 unit per pixel, screen y maps to z, and its height stays the same.
        Assert.Equal("(-3.0, 10.0, -6.0)", camera.transform.position.ToString());
        Input.mouseButtons[0] = false;
        Frames(1);
        // With the button released, a mouse move must not pan the camera.
        Input.mousePosition = new Vector3(0, 0, 0);
        Frames(1);
        Assert.Equal("(-3.0, 10.0, -6.0)", camera.transform.position.ToString());
    }

    [Fact]
    public void FpsCounterShowsTheFramesOfEachSecond()
    {
        var fps = camera.AddComponent<FPSCounter>();
        fps.fpstext = new GameObject().AddComponent<Text>();
        Frames(4);
        // At 1.0 s nothing is shown yet; the fifth frame, at 1.25 s, shows 5 frames including
        // itself, and the next four frames, up to 2.25 s, show 4.
        Assert.Null(fps.fpstext.text);
        Frames(1);
        Assert.Equal("FPS : 5", fps.fpstext.text);
        Frames(4);
        Assert.Equal("FPS : 4", fps.fpstext.text);
    }

    [Theory]
    [InlineData(RuntimePlatform.IPhonePlayer, "iPad8,1", 2048, 264, "YOUR_IOS_TABLET_BANNER_AD_UNIT_ID")]
    [InlineData(RuntimePlatform.IPhonePlayer, "iPhone12,1", 828, 326, "YOUR_IOS_PHONE_BANNER_AD_UNIT_ID")]
    [InlineData(RuntimePlatform.Android, "tablet", 1536, 240, "YOUR_ANDROID_TABLET_BANNER_AD_UNIT_ID")]
    [InlineData(RuntimePlatform.Android, "phone", 1080, 480, "YOUR_ANDROID_PHONE_BANNER_AD_UNIT_ID")]
    [InlineData(RuntimePlatform.WindowsPlayer, "PC", 1920, 96, null)]
    public void AdPicksTheBannerForTheDevice(RuntimePlatform platform, string model, int width, float dpi, string unit)
    {
        // Engine.Reset leaves these device settings alone, so each case sets all four, and they
        // carry over into later tests.
        Application.platform = platform;
        SystemInfo.deviceModel = model;
        Screen.width = width;
        Screen.dpi = dpi;
        var ad = new GameObject().AddComponent<AdControl>();
        Frames(1);
        var banner = (BannerView)typeof(AdControl).GetField("bannerView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ad);
        // Screen widths here come to about 7.8, 2.5, 6.4 and 2.25 inches, and the model names
        // differ too, so these cases alone don't show which of the two decides between tablet and
        // phone; on Windows no banner is made.
        Assert.Equal(unit, banner?.adUnitId);
        Assert.Equal(unit != null, banner?.request != null);
    }
}
