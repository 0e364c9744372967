using GTA;
using GTA.Native;

namespace QuickSilver.Mivevio
{
    public static class StringHelper
    {
        /// <summary>
        /// Width of the text on a 1280 pixel wide screen, as the game measures it in the given
        /// font and scale.
        /// </summary>
        public static float MeasureStringWidth(string text, Font font, float scale)
        {
            Function.Call(Hash._SET_TEXT_ENTRY_FOR_WIDTH, "STRING");
            Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, text);
            Function.Call(Hash.SET_TEXT_FONT, (int) font);
            Function.Call(Hash.SET_TEXT_SCALE, scale, scale);
            return Function.Call<float>(Hash._GET_TEXT_SCREEN_WIDTH, true) * UiMenu.ScreenWidth;
        }
    }
}
