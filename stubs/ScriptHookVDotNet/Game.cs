// Stands in for the game host's GTA.Game, Player, GameplayCamera and UI (ScriptHookVDotNet v2).
// Controls count as just pressed in the frame after StandIn.Press; subtitles, notifications and
// drawn text go to StandIn's record of the frame.
using System.Collections.Generic;
using System.Drawing;
using GTA.Math;

namespace GTA
{
    public static class Game
    {
        public static Player Player { get { return StandIn.Player; } }

        public static float LastFrameTime { get { return StandIn.FrameTime; } }

        public static InputMode CurrentInputMode { get { return InputMode.MouseAndKeyboard; } }

        public static bool IsControlJustPressed(int index, Control control)
        {
            return StandIn.Pressed.Contains(control) && !StandIn.Disabled.Contains(control);
        }

        public static bool IsDisabledControlJustPressed(int index, Control control)
        {
            return StandIn.Pressed.Contains(control);
        }

        public static void DisableControlThisFrame(int index, Control control)
        {
            StandIn.Disabled.Add(control);
        }

        /// <summary>No stick or mouse moves here.</summary>
        public static float GetControlNormal(int index, Control control)
        {
            return 0f;
        }

        /// <summary>The text queued by StandIn.Input, or an empty string as when the box is cancelled.</summary>
        public static string GetUserInput(string defaultText, int maxLength)
        {
            return StandIn.Inputs.Count > 0 ? StandIn.Inputs.Dequeue() : "";
        }
    }

    public class Player
    {
        public Player(Ped character)
        {
            Character = character;
        }

        public Ped Character { get; private set; }

        public int Handle { get { return 0; } }

        /// <summary>
        /// Always true here and the model is just set; the game host returns false for a model that
        /// is not a ped or does not load.
        /// </summary>
        public bool ChangeModel(Model model)
        {
            Character.Model = model;
            return true;
        }
    }

    public static class GameplayCamera
    {
        public static Vector3 Rotation { get; set; }
        public static bool IsLookingBehind { get; set; }
        public static float ShakeAmplitude { get; set; }

        public static void StopShaking()
        {
            ShakeAmplitude = 0f;
        }
    }

    public static class UI
    {
        public static void ShowSubtitle(string message)
        {
            StandIn.Subtitles.Add(message);
        }

        public static void ShowSubtitle(string message, int duration)
        {
            StandIn.Subtitles.Add(message);
        }

        public static void Notify(string message)
        {
            StandIn.Notifications.Add(message);
        }

        /// <summary>
        /// Empty in this stub and not recorded in StandIn.Natives, whereas the game hides the
        /// component for that frame.
        /// </summary>
        public static void HideHudComponentThisFrame(HudComponent component)
        {
        }

        public static void ShowHudComponentThisFrame(HudComponent component)
        {
        }
    }

    public class UIText
    {
        readonly string caption;
        readonly Point position;

        /// <summary>
        /// Scale, color, font and centering are ignored; Draw records only the caption and its
        /// place.
        /// </summary>
        public UIText(string caption, Point position, float scale, Color color, Font font, bool centered)
        {
            this.caption = caption;
            this.position = position;
        }

        public void Draw()
        {
            StandIn.Drawn.Add(new KeyValuePair<Point, string>(position, caption));
        }
    }

    public class UIRectangle
    {
        public UIRectangle(Point position, Size size, Color color)
        {
        }

        /// <summary>Nothing is recorded: only text matters to a reader of the frame.</summary>
        public void Draw()
        {
        }
    }

    public enum InputMode
    {
        MouseAndKeyboard,
        GamePad
    }

    public enum Font
    {
        ChaletLondon,
        HouseScript,
        Monospace,
        ChaletComprimeCologne = 4,
        Pricedown = 7
    }

    public enum HudComponent
    {
        WeaponIcon = 2,
        Reticle = 14,
        WeaponWheel = 19,
        WeaponWheelStats = 20
    }

    /// <summary>
    /// Numbered from zero here, unlike the game's control indices; only the names match.
    /// </summary>
    public enum Control
    {
        NextWeapon,
        PrevWeapon,
        SelectNextWeapon,
        SelectPrevWeapon,
        SelectWeapon,
        WeaponWheelUpDown,
        WeaponWheelLeftRight,
        WeaponWheelNext,
        WeaponWheelPrev,
        MoveLeftRight,
        MoveUpDown,
        Jump,
        Attack,
        Enter,
        Duck,
        Phone,
        SpecialAbility,
        SpecialAbilityPC,
        ParachuteSmoke,
        CursorScrollUp,
        CursorScrollDown,
        FrontendUp,
        FrontendDown,
        FrontendLeft,
        FrontendRight,
        FrontendAccept,
        FrontendCancel,
        FrontendPause,
        FrontendPauseAlternate
    }
}
