// Stand-in glue: puts the modules' per-frame work into the engine loop and clears their state on Engine.Reset.
using System.Runtime.CompilerServices;
using UnityEngine.Simulation;

namespace UnityEngine
{
    internal static class ModuleHooks
    {
#pragma warning disable CA2255
        [ModuleInitializer]
#pragma warning restore CA2255
        internal static void Register()
        {
            Engine.FixedStepHooks.Add(Physics.Step);
            Engine.AnimationHooks.Add(Animator.Tick);
            Engine.AnimationHooks.Add(deltaTime => Web.Poll());
            Engine.ResetHooks.Add(() =>
            {
                Animator.Clear();
                Physics.Clear();
                Keys.Clear();
                Web.Clear();
                Application.QuitRequested = false;
            });
        }
    }
}
