// Plays the game's scenes as the engine and a player would: builds each scene's objects (the scenes
// are not written), sets the Inspector fields, runs frames at 1/60 s and clicks, as an Android phone.
using System;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

(Application.platform, Screen.width, Screen.dpi) = (RuntimePlatform.Android, 1080, 480);
var touch = new AudioClip();
GameObject camera = null;
int titles = 0;
// Each scene is built when the one before asks for it; the walk ends at the third title.
for (string scene = "title"; scene != "title" || ++titles < 3;)
{
    Engine.Reset();
    camera = new GameObject();
    camera.transform.position = new Vector3(0, scene == "title" ? 10 : 45, 0);
    camera.AddComponent<AudioSource>();
    scene = scene == "title" ? Title() : scene == "trophy" ? Leave(Button<ButtonTitleControl>().OnClick, "trophy") : Game();
}

string Title()
{
    camera.AddComponent<FPSCounter>().fpstext = new GameObject().AddComponent<Text>();
    var play = Button<ButtonPlayControl>();
    var trophy = Button<ButtonTrophyControl>();
    var more = Button<ButtonMoreappsControl>();
    var ad = new GameObject().AddComponent<AdControl>();
    Run(1);
    if (titles == 2)
        return Leave(play.OnClick, "title");
    var banner = (BannerView)typeof(AdControl).GetField("bannerView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ad);
    Console.WriteLine($"title: banner {banner.adUnitId}, ad asked for: {banner.request != null}");
    Run(150);
    Console.WriteLine($"title: {camera.GetComponent<FPSCounter>().fpstext.text}");
    more.OnClick();
    Console.WriteLine($"title: more apps opens {Application.openedURL}");
    return Leave(trophy.OnClick, "title");
}

string Game()
{
    camera.AddComponent<CameraControl>().maincamera = camera;
    var cars = new[] { Car(0, 0), Car(-5, 8) };
    var pause = Button<ButtonPauseControl>();
    (pause.PauseObj = new GameObject()).SetActive(false);
    var retry = Button<ButtonRetryControl>();
    var rotate = Button<ButtonRotatControl>();
    var title = Button<ButtonTitleControl>();
    for (int second = 1; second <= 5; second++)
    {
        Run(60);
        for (int i = 0; i < cars.Length; i++)
            Console.WriteLine($"game: {second} s, car {i} at {cars[i].transform.position} heading {cars[i].transform.localEulerAngles.y}");
    }
    (Input.mousePosition, Input.mouseButtons[0]) = (new Vector3(500, 800, 0), true);
    Run(1);
    Input.mousePosition = new Vector3(560, 830, 0);
    Run(1);
    Input.mouseButtons[0] = false;
    Console.WriteLine($"game: dragged 60 px right and 30 up, camera at {camera.transform.position}");
    for (int i = 0; i < 2; i++)
    {
        pause.OnClick();
        Console.WriteLine($"game: pause_state {pause.pause_state}, PauseObj active {pause.PauseObj.activeSelf}");
    }
    rotate.OnClick();
    Console.WriteLine($"game: rotate played {rotate.GetComponent<AudioSource>().played.Count} sound");
    retry.OnClick();
    Console.WriteLine($"game: retry asks for {Application.loadedLevelName}");
    Application.loadedLevelName = null; // the walk goes on in this game scene
    return Leave(title.OnClick, "game");
}

CarControl Car(float x, float z)
{
    var car = new GameObject().AddComponent<CarControl>();
    car.transform.position = new Vector3(x, 0, z);
    (car.move, car.limit_x0, car.limit_x1, car.limit_z0, car.limit_z1, car.lotate) = (0.1f, 10, -10, 10, -10, 90);
    return car;
}

T Button<T>() where T : MonoBehaviour, new()
{
    var button = new GameObject();
    button.AddComponent<AudioSource>();
    T control = button.AddComponent<T>();
    typeof(T).GetField("touchse").SetValue(control, touch);
    typeof(T).GetField("MainCamera")?.SetValue(control, camera);
    typeof(T).GetField("hicamera")?.SetValue(control, 10f);
    return control;
}

// Runs a frame, clicks, runs frames until a scene is asked for, and prints the camera, the music and the scene.
string Leave(Action click, string scene)
{
    Run(1);
    click();
    while (Application.loadedLevelName == null)
        Run(1);
    Console.WriteLine($"{scene}: camera y {camera.transform.position.y}, music {camera.GetComponent<AudioSource>().volume}, loads {Application.loadedLevelName}");
    return Application.loadedLevelName;
}

void Run(int frames) { for (int i = 0; i < frames; i++) Engine.Frame(1 / 60f); }
