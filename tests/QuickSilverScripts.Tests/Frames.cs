using System;
using System.Linq;
using GTA;
using QuickSilver.Mivevio;

namespace QuickSilver.Tests
{
    /// <summary>
    /// Runs frames as the host does: the given controls are just pressed in the frame, then each
    /// script's Tick is raised.
    /// </summary>
    static class Frames
    {
        public static void Run(Action tick, params Control[] pressed)
        {
            foreach (var control in pressed)
                StandIn.Press(control);
            StandIn.BeginFrame();
            tick();
        }

        public static void Run(Script script, params Control[] pressed)
        {
            Run(script.RaiseTick, pressed);
        }

        /// <summary>The menu text drawn in the frame, a line of the screen a line.</summary>
        public static string[] Menu()
        {
            return StandIn.Drawn.GroupBy(d => d.Key.Y).OrderBy(g => g.Key)
                .Select(g => string.Join("  ", g.OrderBy(d => d.Key.X).Select(d => d.Value))).ToArray();
        }

        /// <summary>
        /// Chooses the mod in the mod menu, as the host's "open" does; false when a registered mod
        /// blocks the mod menu.
        /// </summary>
        public static bool OpenFromModMenu(string name)
        {
            var registered = (System.Collections.Generic.List<string>) AppDomain.CurrentDomain.GetData(ScriptCommunicator.RegistryKey);
            if (registered.Any(mod => State(mod)["Blocked"] as bool? == true))
                return false;
            State(name)["Triggered"] = true;
            return true;
        }

        public static System.Collections.Hashtable State(string name)
        {
            return (System.Collections.Hashtable) AppDomain.CurrentDomain.GetData(name);
        }
    }
}
