// Stand-in for Unity's coroutines and yield instructions: stepped by Engine.Frame in simulated time.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Simulation;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    /// <summary>
    /// Unity builds WaitUntil, WaitWhile and WaitForSecondsRealtime on this class, but this stub
    /// does not provide them.
    /// </summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    /// <summary>
    /// Unity's AsyncOperation also has a completed event and a priority property; this stub has
    /// neither, so callers can only poll isDone or yield on the operation.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public sealed class Coroutine : YieldInstruction
    {
        enum Wait { Frame, Time, Fixed, EndOfFrame, Until }

        static readonly List<Coroutine> running = new List<Coroutine>();

        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        Wait wait;
        int readyFrame;
        double readyTime;
        object until;   // Coroutine, AsyncOperation or CustomYieldInstruction

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            root = routine;
            stack.Push(routine);
            running.Add(this);
            Step();
        }

        internal void Stop()
        {
            done = true;
            running.Remove(this);
        }

        internal static void StopAll(MonoBehaviour owner, IEnumerator routine = null)
        {
            foreach (Coroutine c in running.ToArray())
                if (c.owner == (object)owner && (routine == null || c.root == routine)) c.Stop();
        }

        internal static void Reset() => running.Clear();

        // Resumes every coroutine whose wait of this kind is over; the list is a snapshot, so a wait
        // registered during the pass is checked on the next one.
        internal static void Resume(bool fixedStep, bool endOfFrame)
        {
            foreach (Coroutine c in running.ToArray())
            {
                if (c.done) continue;
                bool ready;
                switch (c.wait)
                {
                    case Wait.Fixed: ready = fixedStep; break;
                    case Wait.EndOfFrame: ready = endOfFrame; break;
                    case Wait.Frame: ready = !fixedStep && !endOfFrame && Time.frameCount >= c.readyFrame; break;
                    case Wait.Time: ready = !fixedStep && !endOfFrame && Time.frameCount >= c.readyFrame && Time.now >= c.readyTime - 1e-5; break;
                    default:
                        ready = !fixedStep && !endOfFrame && Time.frameCount >= c.readyFrame && (c.until is Coroutine co ? co.done
                            : c.until is AsyncOperation op ? op.isDone : !((CustomYieldInstruction)c.until).keepWaiting);
                        break;
                }
                if (ready) c.Step();
            }
        }

        void Step()
        {
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (System.Exception e)
                {
                    Engine.LogException(e);
                    Stop();
                    return;
                }
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) { Stop(); return; }
                    continue;
                }
                object y = top.Current;
                readyFrame = Time.frameCount + 1;
                until = y;
                if (y is WaitForSeconds s) { wait = Wait.Time; readyTime = Time.now + s.seconds; }
                else if (y is WaitForFixedUpdate) wait = Wait.Fixed;
                else if (y is WaitForEndOfFrame) wait = Wait.EndOfFrame;
                else if (y is Coroutine || y is AsyncOperation || y is CustomYieldInstruction) wait = Wait.Until;
                else if (y is IEnumerator nested) { stack.Push(nested); continue; }
                else wait = Wait.Frame;
                return;
            }
        }
    }
}
