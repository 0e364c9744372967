// Stands in for the game host's GTA.Native (ScriptHookVDotNet v2). There is no game to run a native
// here: Function.Call records the native (its Hash name, or its number) with its arguments in
// StandIn.Natives and returns the type's default. Hash holds only the names the scripts use.
using System;
using System.Linq;

namespace GTA.Native
{
    public static class Function
    {
        public static void Call(Hash hash, params InputArgument[] arguments)
        {
            Call<object>(hash, arguments);
        }

        public static T Call<T>(Hash hash, params InputArgument[] arguments)
        {
            var name = Enum.IsDefined(typeof(Hash), hash) ? hash.ToString() : "0x" + ((ulong)hash).ToString("X16");
            StandIn.Natives.Add(name + "(" + string.Join(", ", arguments.Select(a => a.ToString())) + ")");
            return default(T);
        }
    }

    public class InputArgument
    {
        readonly object value;

        InputArgument(object value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value == null ? "null" : value is string ? "\"" + value + "\"" : value.ToString();
        }

        public static implicit operator InputArgument(bool value) { return new InputArgument(value); }
        public static implicit operator InputArgument(int value) { return new InputArgument(value); }
        public static implicit operator InputArgument(long value) { return new InputArgument(value); }
        public static implicit operator InputArgument(float value) { return new InputArgument(value); }
        public static implicit operator InputArgument(double value) { return new InputArgument(value); }
        public static implicit operator InputArgument(string value) { return new InputArgument(value); }
        public static implicit operator InputArgument(Entity value) { return new InputArgument(value); }
        /// <summary>
        /// The pointer is kept only as hex text, so nothing is written back through it, whereas in
        /// the game a native fills the memory it points to.
        /// </summary>
        public static unsafe implicit operator InputArgument(void* value) { return new InputArgument("0x" + ((long)value).ToString("X")); }
    }

    public enum Hash : ulong
    {
        /// <summary>
        /// Values count up from 1 here and are not the game's native hashes, which the host's enum
        /// holds.
        /// </summary>
        ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME = 1,
        APPLY_FORCE_TO_ENTITY,
        ATTACH_ENTITY_TO_ENTITY_PHYSICALLY,
        DOES_PARTICLE_FX_LOOPED_EXIST,
        DRAW_LINE,
        GET_ENTITY_ANIM_CURRENT_TIME,
        GET_ENTITY_SPEED,
        GET_WATER_HEIGHT,
        HAS_NAMED_PTFX_ASSET_LOADED,
        IS_ENTITY_PLAYING_ANIM,
        IS_POINT_ON_ROAD,
        REMOVE_PARTICLE_FX,
        REQUEST_NAMED_PTFX_ASSET,
        SET_ENTITY_ANIM_CURRENT_TIME,
        SET_ENTITY_ANIM_SPEED,
        SET_ENTITY_COORDS,
        SET_ENTITY_PROOFS,
        SET_IK_TARGET,
        SET_PARTICLE_FX_LOOPED_ALPHA,
        SET_PARTICLE_FX_LOOPED_COLOUR,
        SET_PARTICLE_FX_LOOPED_EVOLUTION,
        SET_PARTICLE_FX_LOOPED_RANGE,
        SET_PARTICLE_FX_LOOPED_SCALE,
        SET_PARTICLE_FX_NON_LOOPED_ALPHA,
        SET_PARTICLE_FX_NON_LOOPED_COLOUR,
        SET_PED_CAN_ARM_IK,
        SET_PED_CAN_HEAD_IK,
        SET_PED_CAN_LEG_IK,
        SET_PED_CAN_TORSO_IK,
        SET_PED_MOTION_BLUR,
        SET_PED_TO_RAGDOLL,
        SET_TEXT_FONT,
        SET_TEXT_SCALE,
        SET_VEHICLE_DAMAGE,
        START_PARTICLE_FX_LOOPED_AT_COORD,
        START_PARTICLE_FX_LOOPED_ON_PED_BONE,
        START_PARTICLE_FX_NON_LOOPED_AT_COORD,
        START_PARTICLE_FX_NON_LOOPED_ON_ENTITY,
        START_PARTICLE_FX_NON_LOOPED_ON_PED_BONE,
        STOP_PARTICLE_FX_LOOPED,
        _CLEAR_AREA_OF_EVERYTHING,
        _GET_TEXT_SCREEN_WIDTH,
        _SET_PTFX_ASSET_NEXT_CALL,
        _SET_TEXT_ENTRY_FOR_WIDTH,
        _START_PARTICLE_FX_LOOPED_ON_ENTITY_BONE,
    }
}
