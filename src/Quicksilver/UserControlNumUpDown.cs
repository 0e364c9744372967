/*
 * The AP value of a materia slot: a number box from 0 to 16777215, the most its three bytes hold.
 * valueChanged is raised with the new Value whenever it changes, typed or set by the form.
 */
using System;
using System.Windows.Forms;

namespace Quicksilver
{
    public partial class UserControlNumUpDown : UserControl
    {
        public delegate void MethodContainer(int value);

        MethodContainer valueChangedHandlers;

        public int Value
        {
            get { return (int)numericUpDown1.Value; }
            set { numericUpDown1.Value = value; }
        }

        public event MethodContainer valueChanged
        {
            add { valueChangedHandlers += value; }
            remove { valueChangedHandlers -= value; }
        }

        public UserControlNumUpDown()
        {
            InitializeComponent();
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (valueChangedHandlers != null)
            {
                valueChangedHandlers(Value);
            }
        }
    }
}
