using System.Drawing;
using GTA;

namespace QuickSilver.Mivevio
{
    /// <summary>
    /// Represents a UIMenuItem with numbered option (Only one for now, others are subject
    /// to change).
    /// </summary>
    public class UIMenuNumberValueItem : UIMenuItem
    {
        /// <summary>
        /// We're taking the users item that they gave us and add '&lt; ' to the front and ' &gt;' to the back
        /// </summary>
        /// <param name="text"></param>
        /// <param name="value"></param>
        public UIMenuNumberValueItem(string text, object value)
            : base(text, value)
        {
            Text = text;
            Value = "< " + value + " >";
        }

        public UIMenuNumberValueItem(string text, object value, string description)
            : base(text, value, description)
        {
            Text = text;
            Value = "< " + value + " >";
            Description = description;

            if (description != null)
                DescriptionWidth = StringHelper.MeasureStringWidth(description, GTA.Font.ChaletComprimeCologne, 0.452f);
        }
    }
}
