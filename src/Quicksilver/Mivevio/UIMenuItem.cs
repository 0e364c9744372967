namespace QuickSilver.Mivevio
{
    /// <summary>
    /// One row of a menu: its text, the value shown beside it (a string, a bool or a number) and
    /// the description shown under the menu while it is selected.
    /// </summary>
    public class UIMenuItem
    {
        public UIMenuItem(string text)
            : this(text, null, null)
        {
        }

        public UIMenuItem(string text, object value)
            : this(text, value, null)
        {
        }

        public UIMenuItem(string text, object value, string description)
        {
            Text = text;
            Value = value;
            Description = description;
        }

        public string Text { get; set; }

        public object Value { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Width of the description on screen, in pixels; 0 lets the menu use its own width.
        /// </summary>
        public float DescriptionWidth { get; set; }
    }
}
