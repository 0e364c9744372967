/*
 * Lays out a row of round gem-slot buttons, one per image, and puts link icons between linked
 * pairs. A blue highlight panel slides to whichever slot is clicked. MateriaWeapons or
 * MateriaArmor rebuild the row from scratch, disposing the old buttons and highlight, and the
 * weapon layout then selects its first slot by itself. A click marks its button as selected, moves
 * the panel and raises slotClicked with the button's Tag. SetImage then writes a new picture into the
 * selected slot, and DeSelect removes the highlight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Quicksilver
{
    public partial class UserControlMaterias : UserControl
    {
        /// <summary>
        /// Highlight panel behind the selected slot. It is null while nothing is highlighted and is
        /// created at the slot's position on the first click after a rebuild.
        /// </summary>
        Panel highlight;
        /// <summary>
        /// Slot buttons of the current layout, in position order; index i is the button for img[i].
        /// </summary>
        public List<RoundButton> buttons = new List<RoundButton>();
        /// <summary>
        /// Four link icons created once in the constructor and reused across rebuilds; icon k goes
        /// between slots 2k and 2k+1.
        /// </summary>
        List<TransparentControl> relationships = new List<TransparentControl>(4);

        public UserControlMaterias()
        {
            InitializeComponent();

            var f = Application.StartupPath + "\\link.png";
            var img = ImageFromFile(f);

            // Link icons sit 72 pixels apart, the width of two slots, starting at x 20. Icon 0
            // therefore covers the gap between slot 0 (x 3 to 31) and slot 1 (x 39 to 67).
            for (int i = 0; i < 4; i++)
            {
                var relationship = new TransparentControl();
                relationship.Name = i.ToString();
                relationship.BackgroundImageLayout = ImageLayout.Zoom;
                relationship.Image = img;
                relationship.Size = new Size(30, 25);
                if (i == 0)
                {
                    relationship.Location = new Point(20, 4);
                }
                if (i == 1)
                {
                    relationship.Location = new Point(92, 4);
                }
                if (i == 2)
                {
                    relationship.Location = new Point(164, 4);
                }
                if (i == 3)
                {
                    relationship.Location = new Point(236, 4);
                }
                relationship.BackColor = Color.Transparent;
                relationship.SendToBack();
                relationships.Add(relationship);
            }

            var emptyImagePath = Application.StartupPath + "\\single-m.slot-empty.png";
            slotEmpty = ImageFromFile(emptyImagePath);
        }

        /// <summary>
        /// Always returns a new 23 by 23 bitmap. The file's picture is scaled into it when the file
        /// exists; otherwise it stays blank, so a missing image file does not throw here.
        /// </summary>
        internal static Image ImageFromFile(string fileName)
        {
            var size = 23;
            Image bitMap = new Bitmap(size, size);
            
            if (File.Exists(fileName))
            {
                Image source = Image.FromFile(fileName);

                using (Graphics g = Graphics.FromImage(bitMap))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(source, 0, 0, size, size);
                    g.Dispose();
                    source.Dispose();
                }
            }
            return bitMap;
        }

        /// <summary>
        /// Picture shown for slots whose image entry is null.
        /// </summary>
        public Image slotEmpty { get; set; }

        /// <summary>
        /// Rebuilds the row for weapon slots. relationship[k] is read only once the row reaches
        /// slot 2k+1, so the array needs k+1 entries for a row of 2k+2 or more slots.
        /// </summary>
        public void MateriaWeapons(List<Image> img, bool[] relationship)
        {
            // This also removes the shared link icons; they are not disposed and get re-added
            // below as needed.
            this.Controls.Clear();

            if (highlight != null)
            {
                highlight.Dispose();
                highlight = null;
            }

            foreach (var item in buttons)
            {
                item.Dispose();
            }
            buttons.Clear();

            // An empty list leaves the control blank, with no selection and no event raised.
            if (img.Count == 0) { return; }

            for (int i = 0; i < img.Count; i++)
            {
                var button = new RoundButton();
                button.Name = i.ToString();
                button.BackColor = Color.Black;
                button.Size = new Size(28, 28);
                button.FlatStyle = FlatStyle.Popup;
                button.FlatAppearance.BorderColor = Color.Red;
                button.FlatAppearance.BorderSize = 0;
                button.FlatAppearance.MouseDownBackColor = Color.Black;
                button.FlatAppearance.MouseOverBackColor = Color.Blue;
                button.Cursor = Cursors.Hand;
                button.BackgroundImageLayout = ImageLayout.Zoom;
                // Slots are 36 pixels apart: slot 0 sits at x 3 and slot 2 at x 75.
                button.Location = new Point((i * 36) + 3, 2);
                button.Click += roundButton_Click;
                button.Tag = i;
                if (img[i] != null)
                {
                    button.BackgroundImage = img[i];
                }
                else
                {
                    button.BackgroundImage = slotEmpty;
                }
                buttons.Add(button);
                this.Controls.Add(button);
                // The link for pair k is added as soon as its second slot exists.
                if (i == 1 && relationship[0])
                {
                    this.Controls.Add(relationships[0]);
                }
                if (i == 3 && relationship[1])
                {
                    this.Controls.Add(relationships[1]);
                }
                if (i == 5 && relationship[2])
                {
                    this.Controls.Add(relationships[2]);
                }
                if (i == 7 && relationship[3])
                {
                    this.Controls.Add(relationships[3]);
                }
            }

            // Selecting the first slot creates the highlight directly, since the old one was
            // disposed above, and reports slot 0 through slotClicked.
            roundButton_Click(buttons[0], null);
        }

        /// <summary>
        /// Same layout as MateriaWeapons, but Names and Tags run from 8, so slotClicked reports 8 for
        /// the first armour slot. No slot is selected and no highlight shown until a click.
        /// </summary>
        public void MateriaArmor(List<Image> img, bool[] relationship)
        {
            this.Controls.Clear();

            if (highlight != null)
            {
                highlight.Dispose();
                highlight = null;
            }

            foreach (var item in buttons)
            {
                item.Dispose();
            }
            buttons.Clear();

            if (img.Count == 0) { return; }

            for (int i = 8; i < img.Count+8; i++)
            {
                var button = new RoundButton();
                button.Name = i.ToString();
                button.BackColor = Color.Black;
                button.Size = new Size(28, 28);
                button.FlatStyle = FlatStyle.Popup;
                button.FlatAppearance.BorderColor = Color.Red;
                button.FlatAppearance.BorderSize = 0;
                button.FlatAppearance.MouseDownBackColor = Color.Black;
                button.FlatAppearance.MouseOverBackColor = Color.Blue;
                button.Cursor = Cursors.Hand;
                button.BackgroundImageLayout = ImageLayout.Zoom;
                button.Location = new Point((((i-8) * 36) + 3), 2);
                button.Click += roundButton_Click;
                button.Tag = i;
                if (img[i-8] != null)
                {
                    button.BackgroundImage = img[i-8];
                }
                else
                {
                    button.BackgroundImage = slotEmpty;
                }
                buttons.Add(button);
                this.Controls.Add(button);
                if (i-8 == 1 && relationship[0])
                {
                    this.Controls.Add(relationships[0]);
                }
                if (i-8 == 3 && relationship[1])
                {
                    this.Controls.Add(relationships[1]);
                }
                if (i-8 == 5 && relationship[2])
                {
                    this.Controls.Add(relationships[2]);
                }
                if (i-8 == 7 && relationship[3])
                {
                    this.Controls.Add(relationships[3]);
                }
            }
        }

        /// <summary>
        /// Shared by user clicks and by MateriaWeapons, which passes null for e.
        /// </summary>
        private void roundButton_Click(object sender, EventArgs e)
        {
            RoundButton button = sender as RoundButton;

            button.selected = true;
            foreach (var item in buttons)
            {
                // Names are slot indexes and unique within one layout, so only the clicked button
                // stays selected.
                if (button.Name != item.Name)
                {
                    item.selected = false;
                }
            }
           


            // The 36 by 33 panel is offset 2 pixels left and 3 up so it frames the 28 by 28
            // button; slot 0 at (3, 2) gives a panel at (1, -1).
            var x = button.Location.X -2;
            var y = button.Location.Y -3;
        

            if (highlight == null)
            {
                highlight = new Panel();
                highlight.BackColor = Color.RoyalBlue;
                highlight.Size = new Size(36, 33);
                highlight.Location = new Point(x, y);
                this.Controls.Add(highlight);
                // Sent to back so the buttons draw over it.
                highlight.SendToBack();
            }
            else
            {
                // Moves the existing panel one pixel per step toward the new slot, sleeping on the
                // UI thread during the first ten steps. Example: from slot 0 (x 1) to slot 3 (x
                // 109), d is 108 and each of those sleeps is (108 - i) / 30, which is 3 ms by
                // integer division.
                var c = highlight.Location.X;
                int d = x - c;
                if (d > 0)
                {
                    for (int i = 0; i <= d; i++)
                    {
                        var newX = i + c;
                        highlight.Location = new Point(newX, y);
                        if (i < 10) { Thread.Sleep((d - i) / 30); }

                    }
                }
                else
                {
                    // When moving left, d is made positive and Math.Abs(i - c) counts down from c,
                    // one pixel per step.
                    d = Math.Abs(d);
                    for (int i = 0; i <= d; i++)
                    {
                        var newX = Math.Abs(i - c);
                        highlight.Location = new Point(newX, y);
                        if (i < 10) { Thread.Sleep((d - i) / 30); }
                    }
                }
            }

            // Handlers get the slot's Tag, not its position in buttons, so armour slots report 8
            // and up.
            slotClickedHandlers((int)button.Tag, this);

        }

        /// <summary>
        /// Changes the picture of the first selected button only; when no button is selected,
        /// nothing changes.
        /// </summary>
        public void SetImage(Image img)
        {
            foreach (var item in buttons)
            {
                if (item.selected)
                {
                    item.BackgroundImage = img;
                    break;
                }
            }
        }

        /// <summary>
        /// Only the highlight is removed. The buttons keep their selected flag, so SetImage still
        /// targets the last clicked slot.
        /// </summary>
        public void DeSelect()
        {
            if (highlight != null)
            {
                highlight.Dispose();
                highlight = null;
            }
        }

        public delegate void MethodContainer(int selectedMateriaNumber, UserControlMaterias ucm);
        MethodContainer slotClickedHandlers;
        /// <summary>
        /// Wraps the private slotClickedHandlers delegate, which roundButton_Click calls directly.
        /// </summary>
        public event MethodContainer slotClicked
        {
            add { slotClickedHandlers += value; }
            remove { slotClickedHandlers -= value; }
        }
    }
}
