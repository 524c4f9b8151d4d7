// Stand-in for the Unity engine: MonoBehaviour with coroutines started by name, and
// WaitForSeconds. The host (Host.cs) resumes the coroutines once a frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Routine> routines = new List<Routine>();

        /// <summary>Runs the named IEnumerator method at once up to its first yield.</summary>
        public void StartCoroutine(string methodName)
        {
            if (Host.Call(this, methodName, null) is IEnumerator enumerator)
            {
                var routine = new Routine { enumerator = enumerator };
                routines.Add(routine);
                Host.Step(this, routine);
            }
        }

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            copy.routines = new List<Routine>();
            return copy;
        }
    }

    internal sealed class Routine
    {
        internal IEnumerator enumerator;
        internal int frame;
        internal float time;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
