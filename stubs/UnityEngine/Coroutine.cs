// Stand-in for Unity's coroutine machinery: Coroutine, YieldInstruction, WaitForSeconds (scaled time)
// and CustomYieldInstruction (what WWW waits with).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// Unity's CustomYieldInstruction implements IEnumerator and yields while keepWaiting is true.
    /// This one does not, so Coroutine.Ready polls keepWaiting directly instead of stepping it as a
    /// nested routine.
    /// </summary>
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        internal bool done;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingFor;
        float resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.methodName = methodName;
            stack.Push(routine);
        }

        internal bool Ready => waitingFor switch
        {
            WaitForSeconds _ => Time.time >= resumeAt - 1e-4f,
            CustomYieldInstruction c => !c.keepWaiting,
            Coroutine c => c.done,
            _ => true,
        };

        internal void Resume()
        {
            while (!done)
            {
                if (stack.Count == 0) { done = true; return; }
                IEnumerator top = stack.Peek();
                if (!top.MoveNext()) { stack.Pop(); continue; }
                waitingFor = top.Current;
                if (waitingFor is IEnumerator inner) { stack.Push(inner); continue; }
                if (waitingFor is WaitForSeconds w) resumeAt = Time.time + w.seconds;
                return;
            }
        }
    }
}
