/*
 * One party member's button in HeroPanel: it shows the picture named by heroIcon, from beside the
 * program, and a blank square when that file is absent. It has no child controls, so a click
 * anywhere on it raises its own Click. selected marks the hero being edited.
 */
using System.Windows.Forms;

namespace Quicksilver
{
    public class UserControlHeros : UserControl
    {
        public bool selected;

        private string _heroIcon;

        public string heroIcon
        {
            get { return _heroIcon; }
            set
            {
                _heroIcon = value;
                BackgroundImage = UserControlMaterias.ImageFromFile(Application.StartupPath + "\\" + value);
            }
        }

        public UserControlHeros()
        {
            BackgroundImageLayout = ImageLayout.Zoom;
            BorderStyle = BorderStyle.FixedSingle;
            Cursor = Cursors.Hand;
            Padding = new Padding(4);
            Size = new System.Drawing.Size(48, 48);
        }
    }
}
