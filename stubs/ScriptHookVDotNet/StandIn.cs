// Stands in for the game host (ScriptHookVDotNet v2): the frame state that the game would hold and
// the record of what the scripts asked of it this frame, read by the host stand-in and the tests.
using System.Collections.Generic;
using System.Drawing;

namespace GTA
{
    public static class StandIn
    {
        /// <summary>Natives called this frame: the Hash name (or number) and the arguments.</summary>
        public static readonly List<string> Natives = new List<string>();
        public static readonly List<string> Subtitles = new List<string>();
        public static readonly List<string> Notifications = new List<string>();
        /// <summary>Text drawn on screen this frame, with its place.</summary>
        public static readonly List<KeyValuePair<Point, string>> Drawn = new List<KeyValuePair<Point, string>>();

        /// <summary>Seconds a frame lasts.</summary>
        public static float FrameTime = 1f / 30f;

        internal static HashSet<Control> Pressed = new HashSet<Control>();
        internal static readonly HashSet<Control> Disabled = new HashSet<Control>();
        static HashSet<Control> pending = new HashSet<Control>();
        internal static readonly Queue<string> Inputs = new Queue<string>();
        static Player player;

        public static Player Player
        {
            // The player stands on the flat ground, its root one metre above it.
            get { return player ?? (player = new Player(new Ped(new Math.Vector3(0f, 0f, 1f)) { IsPlayer = true })); }
        }

        /// <summary>The control counts as just pressed in the next frame.</summary>
        public static void Press(Control control)
        {
            pending.Add(control);
        }

        /// <summary>What the next Game.GetUserInput returns.</summary>
        public static void Input(string text)
        {
            Inputs.Enqueue(text);
        }

        /// <summary>Starts a frame: clears the record and makes the pending presses current.</summary>
        public static void BeginFrame()
        {
            Natives.Clear();
            Subtitles.Clear();
            Notifications.Clear();
            Drawn.Clear();
            Disabled.Clear();
            Pressed = pending;
            pending = new HashSet<Control>();
        }

        /// <summary>Empties the world and makes a new player, as a new game would.</summary>
        public static void Reset()
        {
            World.Entities.Clear();
            Inputs.Clear();
            pending.Clear();
            player = null;
            BeginFrame();
        }
    }
}
