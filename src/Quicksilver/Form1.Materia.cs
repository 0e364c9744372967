/*
 * Edits a loaded save buffer in place from Windows Forms events: each handler finds the character
 * control in HeroPanel whose selected flag is set, maps it to an entry in _heros._heros, and
 * writes bytes into buf at that entry's offsets. Accessory and character identity take one byte
 * each, and the two experience totals take four little-endian bytes each. A materia slot is
 * addressed by adress: byte adress holds the materia type, and adress+1 to adress+3 hold a 24-bit
 * value, low byte first, shown both in userControlNumUpDown1 and as 24 checkboxes. Whenever those
 * checkboxes are rebuilt from buf, checkBoxES_CheckedChanged is detached first and reattached
 * afterwards. The materia picker draws item n from _heros._materia[n], so the list and the combo
 * items must stay in the same order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Quicksilver
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns the icon of the materia stored in armor slot i of the character at index
        /// selectedHero. It reads the type byte at that slot's offset in buf and returns the icon
        /// of the first entry in _heros._materia whose HexValue equals that byte. Slot i is
        /// zero-based while the offset members are numbered from one, so i = 0 reads
        /// MateriaArmorOffset_01 and i = 7 reads MateriaArmorOffset_08.
        /// </summary>
        private Image FindMateriasForArmor(int i, int selectedHero)
    {
        if (i == 0)
        { 
            foreach (var materia in _heros._materia)
            {
                // The byte is promoted for the comparison, so an entry matches only when its
                // HexValue lies in 0 to 255 and equals the stored byte; if two entries share a
                // value, the earlier one in the list supplies the icon.
                if (buf[_heros._heros[selectedHero].MateriaArmorOffset_01] == materia.HexValue)
                {
                    return materia.icon;
                }
            }
        }
        if (i == 1)
        {
            foreach (var materia in _heros._materia)
            {
                if (buf[_heros._heros[selectedHero].MateriaArmorOffset_02] == materia.HexValue)
                {
                    return materia.icon;
                }
            }
        }
        if (i == 2)
        {
            foreach (var materia in _heros._materia)
            {
                if (buf[_heros._heros[selectedHero].MateriaArmorOffset_03] == materia.HexValue)
                {
                    return materia.icon;
                }
            }
        }
        if (i == 3)
        {
            foreach (var materia in _heros._materia)
            {
                if (buf[_heros._heros[selectedHero].MateriaArmorOffset_04] == materia.HexValue)
                {
                    return materia.icon;
                }
            }
        }
        if (i == 4)
        {
            foreach (var materia in _heros._materia)
            {
                if (buf[_heros._heros[selectedHero].MateriaArmorOffset_05] == materia.HexValue)
                {
                    return materia.icon;
                }
            }
        }
        if (i == 5)
        {
            foreach (var materia in _heros._materia)
            {
                if (buf[_heros._heros[selectedHero].MateriaArmorOffset_06] == materia.HexValue)
                {
                    return materia.icon;
                }
            }
        }
        if (i == 6)
        {
            foreach (var materia in _heros._materia)
            {
                if (buf[_heros._heros[selectedHero].MateriaArmorOffset_07] == materia.HexValue)
                {
                    return materia.icon;
                }
            }
        }
        if (i == 7)
        {
            foreach (var materia in _heros._materia)
            {
                if (buf[_heros._heros[selectedHero].MateriaArmorOffset_08] == materia.HexValue)
                {
                    return materia.icon;
                }
            }
        }
        // Reached when i is outside 0 to 7 or when the slot's byte matches no HexValue in the
        // list, so callers must accept a null image.
        return null;
    }


        /// <summary>
        /// Writes the accessory chosen in comboBoxAccessory into the selected character's accessory
        /// byte and shows that accessory's description. The match is by display text, so the combo
        /// entries must equal the Name values in _heros._accessory; text that matches nothing
        /// leaves both buf and the label unchanged.
        /// </summary>
        private void comboBoxAccessory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Iterating with an explicit UserControlHeros type casts every child of HeroPanel, so
            // the panel must hold only controls of that type or the cast throws.
            foreach (UserControlHeros heroControl in HeroPanel.Controls)
            {
                if (heroControl.selected)
                {
                    foreach (var accessory in _heros._accessory)
                    {
                        if (this.comboBoxAccessory.Text == accessory.Name)
                        {
                            // The control's Name must parse as a decimal integer that indexes
                            // _heros._heros; for example, a control named "2" edits
                            // _heros._heros[2]. The cast stores exactly one byte of HexValue at
                            // the accessory offset.
                            buf[_heros._heros[int.Parse(heroControl.Name)]._accessoryOffset] = (byte)accessory.HexValue;
                            this.AccessoryInfoLabel.Text = accessory.AccessoryText;
                            // Stops at the first accessory with that name, so duplicate names
                            // resolve to the earliest entry.
                            break;
                        }
                    }
                    // Only the first control whose selected flag is set is edited, even if several
                    // are flagged.
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same lookup as the accessory handler but writes the chosen entry of
        /// _heros._CharacterID into the single byte at _CharacterIDOffset. No label is updated, and
        /// unmatched text writes nothing.
        /// </summary>
        private void comboBoxCharacterID_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (UserControlHeros heroControl in HeroPanel.Controls)
            {
                if (heroControl.selected)
                {
                    foreach (var character in _heros._CharacterID)
                    {
                        if (this.comboBoxCharacterID.Text == character.Name)
                        {
                            buf[_heros._heros[int.Parse(heroControl.Name)]._CharacterIDOffset] = (byte)character.HexValue;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Applies the materia chosen in comboBoxMateria to the slot at adress. It then reloads
        /// that slot's 24 checkboxes, hex label, info label, slot icon and userControlNumUpDown1
        /// from buf. Only the type byte at adress is written; the three bytes after it are only
        /// read.
        /// </summary>
        private void comboBoxMateria_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no slot control in currentSelectedControlM there is nothing to update, and the
            // whole handler is skipped, including the caption changes further down.
            if(currentSelectedControlM != null)
            {
                // Each entry whose name differs from the combo text runs the else branches below.
                // The captions are therefore set once for every entry before the match, and for
                // all entries when nothing matches; a match on the very first entry leaves the
                // captions as they were.
                foreach (var materia in _heros._materia)
                {
                    if (this.comboBoxMateria.Text == materia.Name)
                    {
                        // Detaching the shared handler keeps the programmatic Checked changes
                        // below from running checkBoxES_CheckedChanged while the boxes only partly
                        // reflect buf.
                        this.checkBoxES1.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES2.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES3.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES4.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES5.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES6.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES7.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES8.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES9.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES10.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES11.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES12.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES13.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES14.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES15.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES16.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES17.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES18.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES19.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES20.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES21.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES22.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES23.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES24.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);

                        // All boxes are cleared first because the tests below only ever set
                        // Checked to true; a box ticked for the previously shown slot would
                        // otherwise stay ticked.
                        this.checkBoxES1.Checked = false;
                        this.checkBoxES2.Checked = false;
                        this.checkBoxES3.Checked = false;
                        this.checkBoxES4.Checked = false;
                        this.checkBoxES5.Checked = false;
                        this.checkBoxES6.Checked = false;
                        this.checkBoxES7.Checked = false;
                        this.checkBoxES8.Checked = false;
                        this.checkBoxES9.Checked = false;
                        this.checkBoxES10.Checked = false;
                        this.checkBoxES11.Checked = false;
                        this.checkBoxES12.Checked = false;
                        this.checkBoxES13.Checked = false;
                        this.checkBoxES14.Checked = false;
                        this.checkBoxES15.Checked = false;
                        this.checkBoxES16.Checked = false;
                        this.checkBoxES17.Checked = false;
                        this.checkBoxES18.Checked = false;
                        this.checkBoxES19.Checked = false;
                        this.checkBoxES20.Checked = false;
                        this.checkBoxES21.Checked = false;
                        this.checkBoxES22.Checked = false;
                        this.checkBoxES23.Checked = false;
                        this.checkBoxES24.Checked = false;
                        // These are the three bytes after the type byte. s1 at adress+1 is the low
                        // byte and s3 at adress+3 the high byte, matching the way
                        // userControlNumUpDown1_valueChanged writes them.
                        byte s1 = buf[adress + 1];
                        byte s2 = buf[adress + 2];
                        byte s3 = buf[adress + 3];

                        // Each byte gets eight tests, giving 24 boxes in all. Boxes 1 to 8 come
                        // from s1, 9 to 16 from s2 and 17 to 24 from s3, and each byte is checked
                        // with the same eight Compare_limit methods in the same order.
                        if (limits.Compare_limit_11(s1)) this.checkBoxES1.Checked = true;
                        if (limits.Compare_limit_12(s1)) this.checkBoxES2.Checked = true;
                        if (limits.Compare_limit_13(s1)) this.checkBoxES3.Checked = true;
                        if (limits.Compare_limit_21(s1)) this.checkBoxES4.Checked = true;
                        if (limits.Compare_limit_22(s1)) this.checkBoxES5.Checked = true;
                        if (limits.Compare_limit_23(s1)) this.checkBoxES6.Checked = true;
                        if (limits.Compare_limit_31(s1)) this.checkBoxES7.Checked = true;
                        if (limits.Compare_limit_32(s1)) this.checkBoxES8.Checked = true;
                        if (limits.Compare_limit_11(s2)) this.checkBoxES9.Checked = true;
                        if (limits.Compare_limit_12(s2)) this.checkBoxES10.Checked = true;
                        if (limits.Compare_limit_13(s2)) this.checkBoxES11.Checked = true;
                        if (limits.Compare_limit_21(s2)) this.checkBoxES12.Checked = true;
                        if (limits.Compare_limit_22(s2)) this.checkBoxES13.Checked = true;
                        if (limits.Compare_limit_23(s2)) this.checkBoxES14.Checked = true;
                        if (limits.Compare_limit_31(s2)) this.checkBoxES15.Checked = true;
                        if (limits.Compare_limit_32(s2)) this.checkBoxES16.Checked = true;
                        if (limits.Compare_limit_11(s3)) this.checkBoxES17.Checked = true;
                        if (limits.Compare_limit_12(s3)) this.checkBoxES18.Checked = true;
                        if (limits.Compare_limit_13(s3)) this.checkBoxES19.Checked = true;
                        if (limits.Compare_limit_21(s3)) this.checkBoxES20.Checked = true;
                        if (limits.Compare_limit_22(s3)) this.checkBoxES21.Checked = true;
                        if (limits.Compare_limit_23(s3)) this.checkBoxES22.Checked = true;
                        if (limits.Compare_limit_31(s3)) this.checkBoxES23.Checked = true;
                        if (limits.Compare_limit_32(s3)) this.checkBoxES24.Checked = true;

                        // Shows the value high byte first: s1 = 0x34, s2 = 0x12 and s3 = 0x00 give
                        // "001234".
                        this.labelbufES.Text = s3.ToString("X2") + s2.ToString("X2") + s1.ToString("X2");

                        // Reattached only after every box matches buf, so later user clicks reach
                        // checkBoxES_CheckedChanged again. Each -= above pairs with one += here,
                        // so each box keeps exactly as many subscriptions as it had before.
                        this.checkBoxES1.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES2.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES3.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES4.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES5.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES6.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES7.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES8.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES9.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES10.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES11.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES12.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES13.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES14.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES15.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES16.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES17.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES18.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES19.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES20.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES21.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES22.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES23.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
                        this.checkBoxES24.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);

                        // The info text and the slot control's icon come from the matched list
                        // entry, not from buf.
                        this.MateriaInfoLabel.Text = materia.MateriaText;
                        this.currentSelectedControlM.SetImage(materia.icon);



                        // The type byte is written after the experience bytes were read and shown.
                        // Those three bytes keep their old contents, so a newly chosen type keeps
                        // the slot's previous experience value.
                        buf[adress] = (byte)materia.HexValue;

                        // Rebuilds the same 24-bit value for the numeric control: b3 = 0x00, b2 =
                        // 0x12 and b1 = 0x34 give 0x1234, which is 4660.
                        int result = 0;
                        byte b3 = buf[adress + 3];
                        byte b2 = buf[adress + 2];
                        byte b1 = buf[adress + 1];
                        result |= (b3 << 16);
                        result |= (b2 << 8);
                        result |= b1;
                        // Three bytes can form at most 0xFFFFFF, which is 16777215, and never a
                        // negative number, so this condition holds for every value built here.
                        if (result > -1 && result < 99999999)
                        {
                            this.userControlNumUpDown1.Value = result;
                        }
                        // Stops after the first entry whose name matches the combo text.
                        break;
                    }
                    else if (comboBoxMateria.SelectedIndex == 42)
                    {
                        checkBoxES1.Text = "Frog Song";
                        checkBoxES2.Text = "L4 Suicide";
                        checkBoxES3.Text = "Magic Hammer";
                        checkBoxES4.Text = "White Wind";
                        checkBoxES5.Text = "Big Guard";
                        checkBoxES6.Text = "Angel Whisper";
                        checkBoxES7.Text = "Dragon Force";
                        checkBoxES8.Text = "Death Force";
                        checkBoxES9.Text = "Flame Thrower";
                        checkBoxES10.Text = "Laser";
                        checkBoxES11.Text = "Matra Magic";
                        checkBoxES12.Text = "Bad Breath";
                        checkBoxES13.Text = "Beta";
                        checkBoxES14.Text = "Aqualung";
                        checkBoxES15.Text = "Trine";
                        checkBoxES16.Text = "Magic Breath";
                        checkBoxES17.Text = "????";
                        checkBoxES18.Text = "Goblin Punch";
                        checkBoxES19.Text = "Chocobuckle";
                        checkBoxES20.Text = "L5 Death";
                        checkBoxES21.Text = "D.Sentence";
                        checkBoxES22.Text = "Roulette";
                        checkBoxES23.Text = "Shadow Flare";
                        checkBoxES24.Text = "Pandora's Box";

                    }
                    else
                    {
                        // Every other item gets the captions 1 to 8388608, the powers of two from
                        // 2^0 to 2^23. They follow the order in which the bytes are tested, so box
                        // n is captioned 2^(n-1).
                        checkBoxES1.Text = "+/- 1";
                        checkBoxES2.Text = "+/- 2";
                        checkBoxES3.Text = "+/- 4";
                        checkBoxES4.Text = "+/- 8";
                        checkBoxES5.Text = "+/- 16";
                        checkBoxES6.Text = "+/- 32";
                        checkBoxES7.Text = "+/- 64";
                        checkBoxES8.Text = "+/- 128";
                        checkBoxES9.Text = "+/- 256";
                        checkBoxES10.Text = "+/- 512";
                        checkBoxES11.Text = "+/- 1024";
                        checkBoxES12.Text = "+/- 2048";
                        checkBoxES13.Text = "+/- 4096";
                        checkBoxES14.Text = "+/- 8192";
                        checkBoxES15.Text = "+/- 16384";
                        checkBoxES16.Text = "+/- 32768";
                        checkBoxES17.Text = "+/- 65536";
                        checkBoxES18.Text = "+/- 131072";
                        checkBoxES19.Text = "+/- 262144";
                        checkBoxES20.Text = "+/- 524288";
                        checkBoxES21.Text = "+/- 1048576";
                        checkBoxES22.Text = "+/- 2097152";
                        checkBoxES23.Text = "+/- 4194304";
                        checkBoxES24.Text = "+/- 8388608";
                    }
                }
            }
        }

        /// <summary>
        /// Owner-draws one row of the materia picker: the background, a sky-blue fill when the row
        /// is selected, the icon at the left edge and the name to its right. Row e.Index is taken
        /// straight from _heros._materia, so every combo item must have a list entry at the same
        /// index.
        /// </summary>
        private void comboBoxMateria_DrawItem(object sender, DrawItemEventArgs e)
        {
            // WinForms raises DrawItem with index -1 when there is no item to draw, and indexing
            // the list with it would throw.
            if (e.Index == -1)
            {
                return;
            }
            // A new Font is built for every row drawn and disposed once the row is drawn; if the
            // named family is not installed, GDI+ substitutes a default family.
            Font f = new Font("Comic Sans", 11);

            // Paints the row's normal or highlight background before the text and icon are drawn
            // over it.
            e.DrawBackground();

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // The sky-blue fill covers the highlight background, and the text is drawn in
                // black in both states.
                e.Graphics.FillRectangle(System.Drawing.Brushes.SkyBlue, e.Bounds);
            }

            // The text's x position is the icon width plus 5, measured from the drawing surface's
            // origin rather than from e.Bounds.X, and its y is the row top. For a 16-pixel-wide
            // icon the name starts at x = 21.
            e.Graphics.DrawString(_heros._materia[e.Index].Name, f, System.Drawing.Brushes.Black, new Point(_heros._materia[e.Index].icon.Width + 5, e.Bounds.Y));
            // The icon is drawn last, one pixel inside the row's left edge, so it sits over any
            // text that overlaps it.
            e.Graphics.DrawImage(_heros._materia[e.Index].icon, new Point(e.Bounds.X + 1, e.Bounds.Y));
            f.Dispose();

        }

        /// <summary>
        /// Writes the numeric control's value into the three experience bytes of the slot at
        /// adress, then rebuilds the 24 checkboxes and the hex label from the bytes just written.
        /// It is the inverse of the read in comboBoxMateria_SelectedIndexChanged: low byte at
        /// adress+1, high byte at adress+3.
        /// </summary>
        private void userControlNumUpDown1_valueChanged(int value)
        {
            // BitConverter returns the int's bytes in machine order, which is little-endian on the
            // Windows platforms .NET Framework runs on, so c[0] is the low byte.
            byte[] c = System.BitConverter.GetBytes(value);
            // Only c[0] to c[2] are stored and c[3] is dropped, so the value is kept modulo 2^24.
            // For example, 70000 is 0x011170 and writes 0x70, 0x11 and 0x01, while 16777216 would
            // write three zero bytes.
            buf[adress + 1] = c[0];
            buf[adress + 2] = c[1];
            buf[adress + 3] = c[2];


            // Detached so that the programmatic Checked changes below do not run
            // checkBoxES_CheckedChanged while the boxes are being rebuilt.
            this.checkBoxES1.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES2.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES3.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES4.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES5.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES6.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES7.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES8.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES9.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES10.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES11.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES12.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES13.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES14.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES15.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES16.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES17.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES18.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES19.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES20.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES21.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES22.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES23.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES24.CheckedChanged -= new System.EventHandler(this.checkBoxES_CheckedChanged);

            // Cleared first because the tests below only set boxes, never clear them.
            this.checkBoxES1.Checked = false;
            this.checkBoxES2.Checked = false;
            this.checkBoxES3.Checked = false;
            this.checkBoxES4.Checked = false;
            this.checkBoxES5.Checked = false;
            this.checkBoxES6.Checked = false;
            this.checkBoxES7.Checked = false;
            this.checkBoxES8.Checked = false;
            this.checkBoxES9.Checked = false;
            this.checkBoxES10.Checked = false;
            this.checkBoxES11.Checked = false;
            this.checkBoxES12.Checked = false;
            this.checkBoxES13.Checked = false;
            this.checkBoxES14.Checked = false;
            this.checkBoxES15.Checked = false;
            this.checkBoxES16.Checked = false;
            this.checkBoxES17.Checked = false;
            this.checkBoxES18.Checked = false;
            this.checkBoxES19.Checked = false;
            this.checkBoxES20.Checked = false;
            this.checkBoxES21.Checked = false;
            this.checkBoxES22.Checked = false;
            this.checkBoxES23.Checked = false;
            this.checkBoxES24.Checked = false;

            // Read back from buf rather than taken from c, so the boxes show what is actually
            // stored.
            byte s1 = buf[adress + 1];
            byte s2 = buf[adress + 2];
            byte s3 = buf[adress + 3];

            // Uses the same byte-to-box mapping as the materia handler: boxes 1 to 8 from s1, 9 to
            // 16 from s2 and 17 to 24 from s3.
            if (limits.Compare_limit_11(s1)) this.checkBoxES1.Checked = true;
            if (limits.Compare_limit_12(s1)) this.checkBoxES2.Checked = true;
            if (limits.Compare_limit_13(s1)) this.checkBoxES3.Checked = true;
            if (limits.Compare_limit_21(s1)) this.checkBoxES4.Checked = true;
            if (limits.Compare_limit_22(s1)) this.checkBoxES5.Checked = true;
            if (limits.Compare_limit_23(s1)) this.checkBoxES6.Checked = true;
            if (limits.Compare_limit_31(s1)) this.checkBoxES7.Checked = true;
            if (limits.Compare_limit_32(s1)) this.checkBoxES8.Checked = true;
            if (limits.Compare_limit_11(s2)) this.checkBoxES9.Checked = true;
            if (limits.Compare_limit_12(s2)) this.checkBoxES10.Checked = true;
            if (limits.Compare_limit_13(s2)) this.checkBoxES11.Checked = true;
            if (limits.Compare_limit_21(s2)) this.checkBoxES12.Checked = true;
            if (limits.Compare_limit_22(s2)) this.checkBoxES13.Checked = true;
            if (limits.Compare_limit_23(s2)) this.checkBoxES14.Checked = true;
            if (limits.Compare_limit_31(s2)) this.checkBoxES15.Checked = true;
            if (limits.Compare_limit_32(s2)) this.checkBoxES16.Checked = true;
            if (limits.Compare_limit_11(s3)) this.checkBoxES17.Checked = true;
            if (limits.Compare_limit_12(s3)) this.checkBoxES18.Checked = true;
            if (limits.Compare_limit_13(s3)) this.checkBoxES19.Checked = true;
            if (limits.Compare_limit_21(s3)) this.checkBoxES20.Checked = true;
            if (limits.Compare_limit_22(s3)) this.checkBoxES21.Checked = true;
            if (limits.Compare_limit_23(s3)) this.checkBoxES22.Checked = true;
            if (limits.Compare_limit_31(s3)) this.checkBoxES23.Checked = true;
            if (limits.Compare_limit_32(s3)) this.checkBoxES24.Checked = true;

            // High byte first, so the value 70000 is shown as "011170".
            this.labelbufES.Text = s3.ToString("X2") + s2.ToString("X2") + s1.ToString("X2");

            // Resubscribed once per box after the rebuild, so user clicks are handled again.
            this.checkBoxES1.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES2.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES3.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES4.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES5.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES6.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES7.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES8.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES9.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES10.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES11.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES12.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES13.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES14.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES15.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES16.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES17.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES18.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES19.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES20.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES21.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES22.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES23.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            this.checkBoxES24.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
        }

        /// <summary>
        /// Shows the about dialog modally; this form does not respond until the dialog is closed,
        /// and the dialog is disposed then.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AboutBox box = new AboutBox();
            box.ShowDialog();
            box.Dispose();
        }

        /// <summary>
        /// Stores the numeric control's value as the selected character's experience total: four
        /// bytes, little-endian, at _ExpOffset. The character is found by comparing each hero's
        /// privateName with the Name of a selected control, and the handler returns after the first
        /// write.
        /// </summary>
        private void numericUpDownExp_ValueChanged(object sender, EventArgs e)
        {
            // Converting the decimal Value to uint drops any fraction and throws OverflowException
            // for values below 0 or above 4294967295, so the control's range must stay inside
            // those bounds.
            byte[] expBytes = System.BitConverter.GetBytes((uint)((System.Windows.Forms.NumericUpDown)sender).Value);
            // Controls are scanned in panel order and every hero is tried for each one; a control
            // that is not selected never matches, whatever its Name.
            foreach (UserControlHeros heroControl in HeroPanel.Controls)
            {
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name && heroControl.selected)
                    {
                        // Low byte first: 1000 is 0x3E8 and is written as E8 03 00 00.
                        buf[hero._ExpOffset + 0] = expBytes[0];
                        buf[hero._ExpOffset + 1] = expBytes[1];
                        buf[hero._ExpOffset + 2] = expBytes[2];
                        buf[hero._ExpOffset + 3] = expBytes[3];
                        // Returning here leaves both loops, so only the first matching selected
                        // character is written; if no hero's privateName matches, buf is
                        // unchanged.
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Same as the experience handler, but writes the four bytes at _ExpnextlevelOffset.
        /// </summary>
        private void numericUpDownExpnextlevel_ValueChanged(object sender, EventArgs e)
        {
            // Applies the same uint conversion and range limits as numericUpDownExp_ValueChanged.
            byte[] expBytes = System.BitConverter.GetBytes((uint)((System.Windows.Forms.NumericUpDown)sender).Value);
            foreach (UserControlHeros heroControl in HeroPanel.Controls)
            {
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name && heroControl.selected)
                    {
                        // For example, 2500 is 0x9C4 and is stored as C4 09 00 00.
                        buf[hero._ExpnextlevelOffset + 0] = expBytes[0];
                        buf[hero._ExpnextlevelOffset + 1] = expBytes[1];
                        buf[hero._ExpnextlevelOffset + 2] = expBytes[2];
                        buf[hero._ExpnextlevelOffset + 3] = expBytes[3];
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the three experience bytes of all 16 materia slots of each selected character,
        /// eight weapon and eight armor, to 0xFF. It then refreshes userControlNumUpDown1 if a slot
        /// is being edited. The type byte at each slot's base offset is not touched, so slots whose
        /// type byte matches no materia get the value too.
        /// </summary>
        private void AlltoMaster_Click(object sender, EventArgs e)
        {
            // Setting all three bytes to 0xFF makes the 24-bit value 0xFFFFFF, which is 16777215,
            // the largest three bytes can hold. The reversed indexing below follows the
            // high-to-low byte order but makes no difference while all three bytes are equal.
            byte[] arr = { 0xFF, 0xFF, 0xFF};
            // Unlike the other handlers there is no break or return, so every control flagged
            // selected is processed, not only the first.
            foreach (UserControlHeros heroControl in HeroPanel.Controls) 
            { 
                foreach (var hero in _heros._heros)
            {
                if (hero.privateName == heroControl.Name && heroControl.selected)
                {
                        //weapon
                        buf[hero.MateriaWaponOffset_01 + 1] = arr[2];
                        buf[hero.MateriaWaponOffset_01 + 2] = arr[1];
                        buf[hero.MateriaWaponOffset_01 + 3] = arr[0];

                        buf[hero.MateriaWaponOffset_02 + 1] = arr[2];
                        buf[hero.MateriaWaponOffset_02 + 2] = arr[1];
                        buf[hero.MateriaWaponOffset_02 + 3] = arr[0];

                        buf[hero.MateriaWaponOffset_03 + 1] = arr[2];
                        buf[hero.MateriaWaponOffset_03 + 2] = arr[1];
                        buf[hero.MateriaWaponOffset_03 + 3] = arr[0];

                        buf[hero.MateriaWaponOffset_04 + 1] = arr[2];
                        buf[hero.MateriaWaponOffset_04 + 2] = arr[1];
                        buf[hero.MateriaWaponOffset_04 + 3] = arr[0];

                        buf[hero.MateriaWaponOffset_05 + 1] = arr[2];
                        buf[hero.MateriaWaponOffset_05 + 2] = arr[1];
                        buf[hero.MateriaWaponOffset_05 + 3] = arr[0];

                        buf[hero.MateriaWaponOffset_06 + 1] = arr[2];
                        buf[hero.MateriaWaponOffset_06 + 2] = arr[1];
                        buf[hero.MateriaWaponOffset_06 + 3] = arr[0];

                        buf[hero.MateriaWaponOffset_07 + 1] = arr[2];
                        buf[hero.MateriaWaponOffset_07 + 2] = arr[1];
                        buf[hero.MateriaWaponOffset_07 + 3] = arr[0];

                        buf[hero.MateriaWaponOffset_08 + 1] = arr[2];
                        buf[hero.MateriaWaponOffset_08 + 2] = arr[1];
                        buf[hero.MateriaWaponOffset_08 + 3] = arr[0];

                        //armor
                        buf[hero.MateriaArmorOffset_01 + 1] = arr[2];
                        buf[hero.MateriaArmorOffset_01 + 2] = arr[1];
                        buf[hero.MateriaArmorOffset_01 + 3] = arr[0];

                        buf[hero.MateriaArmorOffset_02 + 1] = arr[2];
                        buf[hero.MateriaArmorOffset_02 + 2] = arr[1];
                        buf[hero.MateriaArmorOffset_02 + 3] = arr[0];

                        buf[hero.MateriaArmorOffset_03 + 1] = arr[2];
                        buf[hero.MateriaArmorOffset_03 + 2] = arr[1];
                        buf[hero.MateriaArmorOffset_03 + 3] = arr[0];

                        buf[hero.MateriaArmorOffset_04 + 1] = arr[2];
                        buf[hero.MateriaArmorOffset_04 + 2] = arr[1];
                        buf[hero.MateriaArmorOffset_04 + 3] = arr[0];

                        buf[hero.MateriaArmorOffset_05 + 1] = arr[2];
                        buf[hero.MateriaArmorOffset_05 + 2] = arr[1];
                        buf[hero.MateriaArmorOffset_05 + 3] = arr[0];

                        buf[hero.MateriaArmorOffset_06 + 1] = arr[2];
                        buf[hero.MateriaArmorOffset_06 + 2] = arr[1];
                        buf[hero.MateriaArmorOffset_06 + 3] = arr[0];

                        buf[hero.MateriaArmorOffset_07 + 1] = arr[2];
                        buf[hero.MateriaArmorOffset_07 + 2] = arr[1];
                        buf[hero.MateriaArmorOffset_07 + 3] = arr[0];

                        buf[hero.MateriaArmorOffset_08 + 1] = arr[2];
                        buf[hero.MateriaArmorOffset_08 + 2] = arr[1];
                        buf[hero.MateriaArmorOffset_08 + 3] = arr[0];

                            // Refreshes the numeric control for the slot at adress, which then
                            // shows 16777215 if adress is one of the slots just written. It runs
                            // once for each matched selected character.
                            if (currentSelectedControlM != null)
                            {
                                foreach (var materia in _heros._materia)
                                {
                                    // The combo text must match a materia name for the refresh to
                                    // run; unlike comboBoxMateria_SelectedIndexChanged, this path
                                    // does not write the type byte.
                                    if (this.comboBoxMateria.Text == materia.Name)
                                    {
                                        // Uses the same 24-bit assembly as the materia handler;
                                        // after this click the bytes FF FF FF give 16777215.
                                        int result = 0;
                                        byte b3 = buf[adress + 3];
                                        byte b2 = buf[adress + 2];
                                        byte b1 = buf[adress + 1];
                                        result |= (b3 << 16);
                                        result |= (b2 << 8);
                                        result |= b1;
                                        // The assembled value is at most 16777215 and never
                                        // negative, so this check always passes.
                                        if (result > -1 && result < 99999999)
                                        {
                                            this.userControlNumUpDown1.Value = result;
                                        }
                                        // Leaves the materia scan after the first name match.
                                        break;
                                    }
                                }
                            }
                        }
                    }

                }
            
        }
    }
}
