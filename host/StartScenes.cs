/*
 * Scene 0, the splash: the services, the logo whose clip ends by calling LoadGame, the colour
 * screen, the title card and the progress bar. Scene 1, the loader: MainLoader picks the next scene.
 */
using RensaVia;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Host.Build;

namespace Host
{
    public static class StartScenes
    {
        public static void Splash()
        {
            Object.Instantiate(Resources.Load<GameObject>("Prefabs/Hyper")).name = "Hyper";
            Node("EventSystem").AddComponent<EventSystem>();

            Transform canvas = Ui("SplashCanvas", null, true, typeof(Canvas)).transform;
            GameObject splash = Ui("Splash", canvas, true, typeof(Image));
            AudioSource sound = splash.AddComponent<AudioSource>();
            sound.clip = new AudioClip { name = "Splash", length = 1.5f };
            splash.AddComponent<Animator>().AddState("Logo", Clip("Logo", 2f, 2f, "LoadGame"), null, true);
            GameObject progressBG = Ui("ProgressBG", canvas);
            splash.Add<SplashSceneLoader>(
                "SplashSource", sound,
                "colorScreen", Ui("ColorScreen", canvas, true, typeof(Image)).GetComponent<Image>(),
                "gameSplashImage", Ui("GameSplash", canvas, false, typeof(CanvasGroup)).GetComponent<CanvasGroup>(),
                "progressBar", Ui("ProgressBar", progressBG.transform, true, typeof(Image)).GetComponent<Image>(),
                "progressBG", progressBG);
        }

        public static void Loader()
        {
            Node("MainLoader").AddComponent<MainLoader>();
        }
    }
}
