/*
 * Declares menu callback signatures; the left/right one adds a direction flag.
 */
using GTA;

namespace QuickSilver.Mivevio
{

    public delegate void ItemLeftRightEvent(UiMenu sender, UIMenuItem selectedItem, int index, bool left);
    public delegate void ItemSelectEvent(UiMenu sender, UIMenuItem selectedItem, int index);
}
