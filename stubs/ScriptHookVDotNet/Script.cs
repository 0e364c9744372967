// Stands in for the game host's GTA.Script (ScriptHookVDotNet v2). The host creates every Script
// subclass and raises Tick once a frame; here the host stand-in does that through RaiseTick and
// RaiseAborted. All scripts run on one thread, so Wait and Yield return at once.
using System;

namespace GTA
{
    public abstract class Script
    {
        public event EventHandler Tick;
        public event EventHandler Aborted;

        public static void Wait(int ms)
        {
        }

        public static void Yield()
        {
        }

        /// <summary>Called by the host once a frame.</summary>
        public void RaiseTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Called by the host when it stops the script.</summary>
        public void RaiseAborted()
        {
            Aborted?.Invoke(this, EventArgs.Empty);
        }
    }
}
