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
            Prefabs.Register("Prefabs/Hyper", Services.Create);
            Scenes.Register(0, "Splash", StartScenes.Splash);
            Scenes.Register(1, "Loader", StartScenes.Loader);
        }
    }
}
