/*
 * Couples a track bar and a numeric text box into one value clamped to 0..MaxValue, raising
 * valueChanged with that clamped value whenever Value is set. Slider scrolls, typing and the mouse wheel over the box all
 * go through the Value setter, which updates both controls. The slider cannot go past 255, so
 * larger limits show exactly only in the box.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Quicksilver
{
    public partial class UserControlLimitBar : UserControl
    {
        public delegate void MethodContainer(int value);

        MethodContainer valueChangedHandlers;

        private int _value;

        public int MaxValue
        {
            get { return _maxValue; }
            set
            {
                // Limits of 255 or less narrow the slider to the limit; above that the slider ends
                // at 255 and the text box carries the exact number.
                if (value <= _maxTrackBar)
                {
                    trackBar11.Maximum = value;
                }
                else
                {
                    trackBar11.Maximum = _maxTrackBar;
                }
                _maxValue = value;
            }
        }

        public int Value
        {
            get { return _value; }
            set
            {
                // Writing textBox11.Text in any branch re-enters this setter through
                // textBox11_TextChanged.
                if (value > MaxValue)
                {
                    trackBar11.Value = trackBar11.Maximum;
                    textBox11.Text = MaxValue.ToString();
                    _value = MaxValue;
                }
                else if (value < 0)
                {
                    trackBar11.Value = 0;
                    textBox11.Text = 0.ToString();
                    _value = 0;
                }
                else
                {
                    // Within range but above 255, the slider is pinned at its end: 300 with
                    // MaxValue 500 shows a full slider and 300 in the box.
                    if (value <= _maxTrackBar)
                    {
                        trackBar11.Value = value;
                    }
                    else
                    {
                        trackBar11.Value = _maxTrackBar;
                    }
                    textBox11.Text = value.ToString();
                    _value = value;
                }
                if (valueChangedHandlers != null)
                {
                    valueChangedHandlers(_value);
                }
            }
        }

        public event MethodContainer valueChanged
        {
            add { valueChangedHandlers += value; }
            remove { valueChangedHandlers -= value; }
        }

        /// <summary>
        /// Limit stays at 20 until a caller sets MaxValue.
        /// </summary>
        int _maxValue = 20;
        int _maxTrackBar = 255;

        public UserControlLimitBar()
        {
            InitializeComponent();

            trackBar11.Maximum = _maxTrackBar;
            textBox11.MouseWheel += new MouseEventHandler(textBox11_MouseWheel);
        }

        /// <summary>
        /// Wheel steps use LargeChange, 100 from the designer, and the setter clamps any overshoot.
        /// With MaxValue 20 and Value 5, a wheel-up gives 105, which is stored as 20. A wheel-up at
        /// the limit leaves the value.
        /// </summary>
        void textBox11_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0 && this.Value < MaxValue)
                this.Value += trackBar11.LargeChange;
            else if (e.Delta < 0)
            {
                this.Value -= trackBar11.LargeChange;
            }
        }

        private void textBox11_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box puts 0 back; textBox11_KeyPress lets only digits and backspace be
            // typed, but pasted text can be anything.
            if (string.IsNullOrEmpty(textBox11.Text))
            {
                textBox11.Text = "0";
            }
            int typed;
            if (!int.TryParse(textBox11.Text, out typed))
            {
                // Digits past an int's range are above any limit; other text counts as 0.
                typed = textBox11.Text.All(char.IsDigit) ? MaxValue : 0;
            }
            if (typed > MaxValue)
            {
                textBox11.Text = MaxValue.ToString();
            }

            Value = typed;
        }

        private void textBox11_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void textBox11_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is kept so digits can be deleted.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
                e.Handled = true;
        }

        private void textBox11_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void trackBar11_Scroll(object sender, EventArgs e)
        {
            Value = trackBar11.Value;
        }
    }
}
