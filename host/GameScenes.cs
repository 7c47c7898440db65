/*
 * The build settings: the scenes by build index and name, and the prefabs Resources.Load asks for.
 */
using UnityEngine.Simulation;

namespace Host
{
    public static class GameScenes
    {
        public static void Register()
        {
            LevelPrefabs.Register();
            Prefabs.Register("Prefabs/Hyper", Services.Create);
            Scenes.Register(0, "Splash", StartScenes.Splash);
            Scenes.Register(1, "Loader", StartScenes.Loader);
            Scenes.Register(2, "MainMenu", MainMenuScene.Build);
            Prefabs.Register("Prefabs/Store", StorePrefab.Create);
            Scenes.Register(3, "LevelTutorial", LevelScenes.Tutorial);
            Scenes.Register(4, "Game", LevelScenes.Game);
        }
    }
}
