/*
 * Turns edits made in this form's controls into byte writes on the shared save buffer buf. Each
 * write lands at an offset taken from a Hero record in _heros._heros. Handlers find the target
 * hero through the UserControlHeros children of HeroPanel: most match a record whose privateName
 * equals a selected control's Name, and the check-box handlers parse the Name as a list index
 * instead. The materia handlers also rely on form state (adress, currentSelectedControlM and the
 * combo box text) to edit one slot and refresh userControlNumUpDown1. MakeFileSettings builds a
 * sample catalog and heroes and serializes them, and buf and _heros must be filled before any
 * other handler fires.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

namespace Quicksilver
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// For every selected hero, zeroes bytes 1 to 3 of all sixteen materia slots (eight weapon,
        /// eight armor) and leaves each slot's first byte as it was. If a slot control is current
        /// and the combo text names a listed materia, it then reloads the numeric control from the
        /// three bytes after adress. No loop returns early, so every selected hero is cleared, not
        /// just the first.
        /// </summary>
        private void Allto0_Click(object sender, EventArgs e)
        {
            // The three zeroes written after each slot offset; offset + 0 is never touched because
            // writes start at + 1.
            byte[] barray = new byte[3] { 0, 0, 0 };
            // Each panel child is cast to UserControlHeros and matched to a hero record by
            // privateName == Name, and only controls whose selected flag is set are changed.
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            // A slot is treated as four bytes here: for example, a slot at offset
                            // 200 keeps byte 200 and gets zeroes at 201, 202 and 203.
                            buf[hero.MateriaWaponOffset_01 + 1] = barray[0];
                            buf[hero.MateriaWaponOffset_01 + 2] = barray[1];
                            buf[hero.MateriaWaponOffset_01 + 3] = barray[2];


                            buf[hero.MateriaWaponOffset_02 + 1] = barray[0];
                            buf[hero.MateriaWaponOffset_02 + 2] = barray[1];
                            buf[hero.MateriaWaponOffset_02 + 3] = barray[2];


                            buf[hero.MateriaWaponOffset_03 + 1] = barray[0];
                            buf[hero.MateriaWaponOffset_03 + 2] = barray[1];
                            buf[hero.MateriaWaponOffset_03 + 3] = barray[2];


                            buf[hero.MateriaWaponOffset_04 + 1] = barray[0];
                            buf[hero.MateriaWaponOffset_04 + 2] = barray[1];
                            buf[hero.MateriaWaponOffset_04 + 3] = barray[2];


                            buf[hero.MateriaWaponOffset_05 + 1] = barray[0];
                            buf[hero.MateriaWaponOffset_05 + 2] = barray[1];
                            buf[hero.MateriaWaponOffset_05 + 3] = barray[2];


                            buf[hero.MateriaWaponOffset_06 + 1] = barray[0];
                            buf[hero.MateriaWaponOffset_06 + 2] = barray[1];
                            buf[hero.MateriaWaponOffset_06 + 3] = barray[2];


                            buf[hero.MateriaWaponOffset_07 + 1] = barray[0];
                            buf[hero.MateriaWaponOffset_07 + 2] = barray[1];
                            buf[hero.MateriaWaponOffset_07 + 3] = barray[2];


                            buf[hero.MateriaWaponOffset_08 + 1] = barray[0];
                            buf[hero.MateriaWaponOffset_08 + 2] = barray[1];
                            buf[hero.MateriaWaponOffset_08 + 3] = barray[2];




                            // Armor slots are cleared with the same four-byte layout as the weapon
                            // slots above.
                            buf[hero.MateriaArmorOffset_01 + 1] = barray[0];
                            buf[hero.MateriaArmorOffset_01 + 2] = barray[1];
                            buf[hero.MateriaArmorOffset_01 + 3] = barray[2];


                            buf[hero.MateriaArmorOffset_02 + 1] = barray[0];
                            buf[hero.MateriaArmorOffset_02 + 2] = barray[1];
                            buf[hero.MateriaArmorOffset_02 + 3] = barray[2];


                            buf[hero.MateriaArmorOffset_03 + 1] = barray[0];
                            buf[hero.MateriaArmorOffset_03 + 2] = barray[1];
                            buf[hero.MateriaArmorOffset_03 + 3] = barray[2];


                            buf[hero.MateriaArmorOffset_04 + 1] = barray[0];
                            buf[hero.MateriaArmorOffset_04 + 2] = barray[1];
                            buf[hero.MateriaArmorOffset_04 + 3] = barray[2];


                            buf[hero.MateriaArmorOffset_05 + 1] = barray[0];
                            buf[hero.MateriaArmorOffset_05 + 2] = barray[1];
                            buf[hero.MateriaArmorOffset_05 + 3] = barray[2];


                            buf[hero.MateriaArmorOffset_06 + 1] = barray[0];
                            buf[hero.MateriaArmorOffset_06 + 2] = barray[1];
                            buf[hero.MateriaArmorOffset_06 + 3] = barray[2];


                            buf[hero.MateriaArmorOffset_07 + 1] = barray[0];
                            buf[hero.MateriaArmorOffset_07 + 2] = barray[1];
                            buf[hero.MateriaArmorOffset_07 + 3] = barray[2];


                            buf[hero.MateriaArmorOffset_08 + 1] = barray[0];
                            buf[hero.MateriaArmorOffset_08 + 2] = barray[1];
                            buf[hero.MateriaArmorOffset_08 + 3] = barray[2];



                            // The refresh runs only when a slot control is current, and adress is
                            // form state that points at the slot on display. That slot may or may
                            // not be one of those just cleared.
                            if (currentSelectedControlM != null)
                            {
                                foreach (MateriaStruct materia in _heros._materia)
                                {
                                    // The loop only confirms that the combo text is the name of a
                                    // listed materia; materia is not used after the match.
                                    if (comboBoxMateria.Text == materia.Name)
                                    {
                                        int result = 0;

                                        // Rebuilds a 24-bit number from the bytes after adress,
                                        // with the most significant byte at adress + 3. Example:
                                        // 0x10, 0x27, 0x00 at + 1, + 2, + 3 give 0x002710 = 10000.
                                        byte b3 = buf[adress + 3];
                                        byte b2 = buf[adress + 2];
                                        byte b1 = buf[adress + 1];

                                        result |= b3 << 16;
                                        result |= b2 << 8;
                                        result |= b1;

                                        // Three bytes reach at most 0xFFFFFF = 16777215, the top
                                        // of the accepted range of 0 to 16777215.
                                        if (result > -1 && result < 16777216)
                                            userControlNumUpDown1.Value = result;

                                        // break leaves only the materia loop; the hero loops go on
                                        // to the remaining selected heroes.
                                        break;
                                    }
                                }
                            }


                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets every slot button in both materia controls to the empty-slot picture. It then
        /// writes 255 into the first byte of all sixteen materia slots of the first matching
        /// selected hero and leaves bytes 1 to 3 alone, the reverse of Allto0_Click. Finally it
        /// points the combo box at the materia whose HexValue equals buf[adress].
        /// </summary>
        private void RemoveAll_Click(object sender, EventArgs e)
        {
            // The button pictures are reset for every slot, whichever hero is selected.
            foreach (RoundButton cB in userControlMaterias1.buttons)
            {
                cB.BackgroundImage = userControlMaterias1.slotEmpty;
            }
            foreach (RoundButton cB in userControlMaterias2.buttons)
            {
                cB.BackgroundImage = userControlMaterias2.slotEmpty;
            }


            {

                // 255 is the byte stored at each slot's offset + 0 when the slot is emptied.
                byte[] barray = new byte[1] { 255 };

                foreach (var item in HeroPanel.Controls)
                {
                    var heroControl = item as UserControlHeros;

                    foreach (var hero in _heros._heros)
                    {
                        if (hero.privateName == heroControl.Name)
                        {
                            if (heroControl.selected)
                            {

                                // Only offset + 0 of each slot changes here, so any amount held in
                                // bytes 1 to 3 stays in the buffer.
                                buf[hero.MateriaWaponOffset_01] = barray[0];

                                buf[hero.MateriaWaponOffset_02] = barray[0];

                                buf[hero.MateriaWaponOffset_03] = barray[0];

                                buf[hero.MateriaWaponOffset_04] = barray[0];

                                buf[hero.MateriaWaponOffset_05] = barray[0];

                                buf[hero.MateriaWaponOffset_06] = barray[0];

                                buf[hero.MateriaWaponOffset_07] = barray[0];

                                buf[hero.MateriaWaponOffset_08] = barray[0];

                                buf[hero.MateriaArmorOffset_01] = barray[0];

                                buf[hero.MateriaArmorOffset_02] = barray[0];

                                buf[hero.MateriaArmorOffset_03] = barray[0];

                                buf[hero.MateriaArmorOffset_04] = barray[0];

                                buf[hero.MateriaArmorOffset_05] = barray[0];

                                buf[hero.MateriaArmorOffset_06] = barray[0];

                                buf[hero.MateriaArmorOffset_07] = barray[0];

                                buf[hero.MateriaArmorOffset_08] = barray[0];



                                // When buf[adress] equals a materia's HexValue, the combo is set
                                // to that name and return ends the whole handler, so later
                                // selected heroes are not reached. With no match the hero loops
                                // carry on.
                                foreach (MateriaStruct materia in _heros._materia)
                                {
                                    if (buf[adress] == materia.HexValue)
                                    {
                                        comboBoxMateria.SelectedItem = materia.Name;
                                        return;
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Writes the spin box value into one byte at _StrOffset of the first selected hero. The
        /// decimal is cast to uint, and that cast throws OverflowException for a negative value, so
        /// the box must not go below 0. BitConverter.GetBytes returns the bytes least significant
        /// first on the little-endian machines .NET Framework runs on. Example: 300 = 0x12C writes
        /// 0x2C = 44, so only 0 to 255 is stored unchanged.
        /// </summary>
        private void numericUpDownStr_ValueChanged(object sender, EventArgs e)
        {
            // The handler expects to be wired to a NumericUpDown, since the cast result is used
            // without a check.
            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            // return after the first write means that with several heroes
                            // selected, only the first match in panel order is updated.
                            buf[hero._StrOffset] = barray[0];
                            return;
                        }

                    }
                }
            }

        }//StrOffset
        /// <summary>
        /// Same scheme as the Str handler, aimed at _VitOffset: the low byte of the uint value goes
        /// to the first selected hero only.
        /// </summary>
        private void numericUpDownVit_ValueChanged(object sender, EventArgs e)
        {

            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._VitOffset] = barray[0];
                            return;
                        }

                    }
                }
            }

        }//VitOffset
        /// <summary>
        /// Same one-byte write as the Str handler, into _MagOffset; for example, 256 stores 0.
        /// </summary>
        private void numericUpDownMag_ValueChanged(object sender, EventArgs e)
        {

            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._MagOffset] = barray[0];
                            return;
                        }

                    }
                }
            }
        }//MagOffset
        /// <summary>
        /// Same one-byte write, into _SpirOffset, for the first matching selected hero.
        /// </summary>
        private void numericUpDownSpir_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._SpirOffset] = barray[0];
                            return;
                        }

                    }
                }
            }
        }//SpirOffset
        /// <summary>
        /// Same one-byte write, into _DextOffset, and negative box values throw before anything is
        /// written.
        /// </summary>
        private void numericUpDownDext_ValueChanged(object sender, EventArgs e)
        {

            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._DextOffset] = barray[0];
                            return;
                        }

                    }
                }
            }
        }//DextOffset
        /// <summary>
        /// Same one-byte write, into _LuckOffset; values above 255 keep only their low eight bits.
        /// </summary>
        private void numericUpDownLuck_ValueChanged(object sender, EventArgs e)
        {

            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._LuckOffset] = barray[0];
                            return;
                        }

                    }
                }
            }
        }//LuckOffset

        /// <summary>
        /// Writes the low byte of the value into _SourcesStrOffset, which is a field apart from
        /// _StrOffset, so the two boxes edit different bytes.
        /// </summary>
        private void numericUpDownSourcesStr_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._SourcesStrOffset] = barray[0];
                            return;
                        }

                    }
                }
            }
        }//SourcesStrOffset
        /// <summary>
        /// Same one-byte write, into _SourcesVitOffset of the first selected hero.
        /// </summary>
        private void numericUpDownSourcesVit_ValueChanged(object sender, EventArgs e)
        {

            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._SourcesVitOffset] = barray[0];
                            return;
                        }
                    }
                }
            }

        }//SourcesVitOffset
        /// <summary>
        /// Same one-byte write, into _SourcesMagOffset.
        /// </summary>
        private void numericUpDownSourcesMag_ValueChanged(object sender, EventArgs e)
        {

            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._SourcesMagOffset] = barray[0];
                            return;
                        }
                    }
                }
            }

        }//SourcesMagOffset
        /// <summary>
        /// Same one-byte write, into _SourcesSpirOffset.
        /// </summary>
        private void numericUpDownSourcesSpir_ValueChanged(object sender, EventArgs e)
        {

            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._SourcesSpirOffset] = barray[0];
                            return;
                        }
                    }
                }
            }
        }//SourcesSpirOffset
        /// <summary>
        /// Same one-byte write, into _SourcesDextOffset.
        /// </summary>
        private void numericUpDownSourcesDext_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._SourcesDextOffset] = barray[0];
                            return;
                        }
                    }
                }
            }
        }//SourcesDextOffset
        /// <summary>
        /// Same one-byte write, into _SourcesLuckOffset.
        /// </summary>
        private void numericUpDownSourcesLuck_ValueChanged(object sender, EventArgs e)
        {

            NumericUpDown numericUpDown = sender as NumericUpDown;
            var value = (uint)numericUpDown.Value;
            byte[] barray = BitConverter.GetBytes(value);

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._SourcesLuckOffset] = barray[0];
                            return;
                        }
                    }
                }
            }
        }//SourcesLuckOffset

        /// <summary>
        /// Parses the text box with Int32.TryParse and writes the two low bytes into _HPOffset,
        /// least significant first. A failed parse leaves value at 0, so empty or non-numeric text
        /// writes zeroes. Examples: "9999" = 0x270F writes 0x0F then 0x27; "70000" = 0x11170 keeps
        /// 0x1170 = 4464; "-1" writes 0xFF, 0xFF.
        /// </summary>
        private void textBoxHP_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxHP.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            // The low byte goes at the offset and the high byte at the offset + 1.
                            buf[hero._HPOffset] = barray[0];
                            buf[hero._HPOffset + 1] = barray[1];


                            return;
                        }
                    }
                }
            }
        }//HPOffset
        /// <summary>
        /// Same two-byte little-endian write as the HP box, into _BaseHPOffset, and unparsable text
        /// stores 0.
        /// </summary>
        private void textBoxBaseHP_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxBaseHP.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._BaseHPOffset] = barray[0];
                            buf[hero._BaseHPOffset + 1] = barray[1];
                            return;
                        }
                    }
                }
            }
        }//BaseHPOffset
        /// <summary>
        /// Same two-byte write, into _MaxHPOffset. This handler does not compare it with HP or Base
        /// HP.
        /// </summary>
        private void textBoxMaxHP_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxMaxHP.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._MaxHPOffset] = barray[0];
                            buf[hero._MaxHPOffset + 1] = barray[1];
                            return;
                        }
                    }
                }
            }
        }//MaxHPOffset

        /// <summary>
        /// Same two-byte write, into _MPOffset; for example, "999" gives 0xE7, 0x03.
        /// </summary>
        private void textBoxMP_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxMP.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._MPOffset] = barray[0];
                            buf[hero._MPOffset + 1] = barray[1];
                            return;
                        }
                    }
                }
            }
        }//MPOffset
        /// <summary>
        /// Same two-byte write, into _BaseMPOffset.
        /// </summary>
        private void textBoxBaseMP_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxBaseMP.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._BaseMPOffset] = barray[0];
                            buf[hero._BaseMPOffset + 1] = barray[1];
                            return;
                        }
                    }
                }
            }
        }//BaseMPOffset
        /// <summary>
        /// Same two-byte write, into _MaxMPOffset.
        /// </summary>
        private void textBoxMaxMP_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxMaxMP.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._MaxMPOffset] = barray[0];
                            buf[hero._MaxMPOffset + 1] = barray[1];
                            return;
                        }
                    }
                }
            }
        }//MaxMPOffset


        /// <summary>
        /// Same two-byte write, into _KillsOffset, so counts wrap at 65536: "65536" stores 0, 0.
        /// </summary>
        private void textBoxKills_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxKills.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._KillsOffset] = barray[0];
                            buf[hero._KillsOffset + 1] = barray[1];
                            return;
                        }
                    }
                }
            }
        }//KillsOffset


        /// <summary>
        /// Same two-byte write, into _Limit11Offset.
        /// </summary>
        private void textBoxLimit11_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxLimit11.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._Limit11Offset] = barray[0];
                            buf[hero._Limit11Offset + 1] = barray[1];
                            return;
                        }
                    }
                }
            }

        }//Limit11Offset
        /// <summary>
        /// Same two-byte write, into _Limit21Offset.
        /// </summary>
        private void textBoxLimit21_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxLimit21.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._Limit21Offset] = barray[0];
                            buf[hero._Limit21Offset + 1] = barray[1];
                            return;
                        }
                    }
                }
            }

        }//Limit21Offset

        /// <summary>
        /// Same two-byte write, into _Limit31Offset.
        /// </summary>
        private void textBoxLimit31_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxLimit31.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._Limit31Offset] = barray[0];
                            buf[hero._Limit31Offset + 1] = barray[1];
                            return;
                        }
                    }
                }
            }
        }//Limit31Offset


        /// <summary>
        /// Unlike the other text boxes, writes only one byte, into _LimitlevelOffset; for example,
        /// "300" stores 44.
        /// </summary>
        private void textBoxLimitlevel_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxLimitlevel.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._LimitlevelOffset] = barray[0];
                            return;
                        }
                    }
                }
            }
        }//LimitlevelOffset 



        /// <summary>
        /// Takes the int raised by the limit bar control and stores its low byte at _LimitBarOffset
        /// of the first selected hero.
        /// </summary>
        private void userControlLimitBar1_valueChanged(int value)
        {

            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._LimitBarOffset] = barray[0];
                            return;
                        }
                    }
                }
            }
        }//LimitBarOffset


        /// <summary>
        /// Mirrors the track bar into the label and the progress bar, then stores the low byte at
        /// _LevelProgressOffset. Setting progressBar1.Value outside the bar's Minimum to Maximum
        /// throws ArgumentOutOfRangeException, so the progress bar's range must cover the track
        /// bar's.
        /// </summary>
        private void trackBarLevelProgress_Scroll(object sender, EventArgs e)
        {

            labelLevelProgress.Text = trackBarLevelProgress.Value.ToString();

            progressBar1.Value = trackBarLevelProgress.Value;

            var value = (uint)trackBarLevelProgress.Value;
            byte[] barray = BitConverter.GetBytes(value);


            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._LevelProgressOffset] = barray[0];
                            return;
                        }
                    }
                }
            }
        }//LevelProgressOffset


        /// <summary>
        /// One-byte write of the parsed level into _LevelOffset; a failed parse stores 0.
        /// </summary>
        private void textBoxLevel_TextChanged(object sender, EventArgs e)
        {
            int value;
            Int32.TryParse(myTextBoxLevel.Text, out value);
            byte[] barray = BitConverter.GetBytes(value);
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            buf[hero._LevelOffset] = barray[0];
                            return;
                        }
                    }
                }
            }
        }//LevelOffset


        /// <summary>
        /// Writes the typed name into the 11-byte name field, as HeroNameDecode.Encode makes the
        /// text bytes.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            WriteHeroText(HeroNameDecode.Encode(textBoxName.Text, 11), hero => hero.HeroName_Offset);
        }//HeroName_Offset


        /// <summary>
        /// Same as the name box, into the 10-byte menu name field.
        /// </summary>
        private void textBoxMenuName_TextChanged(object sender, EventArgs e)
        {
            WriteHeroText(HeroNameDecode.Encode(textBoxMenuName.Text, 10), hero => hero.HeroMenuName_Offset);
        }//HeroMenuName_Offset


        /// <summary>
        /// Copies the text bytes into the first selected hero's field at the offset that
        /// fieldOffset gives.
        /// </summary>
        private void WriteHeroText(byte[] barray, Func<Hero, int> fieldOffset)
        {
            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                foreach (var hero in _heros._heros)
                {
                    if (hero.privateName == heroControl.Name)
                    {
                        if (heroControl.selected)
                        {
                            Buffer.BlockCopy(barray, 0, buf, fieldOffset(hero), barray.Length);
                            return;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Fills _heros with a sample catalog and two heroes, then serializes the whole object with
        /// Util.SerializeToXml. The method appends to the existing lists and reaches the heroes as
        /// _heros._heros[0] and [1], so it expects the hero list to be empty on entry.
        /// </summary>
        private void MakeFileSettings()
        {

            for (int i = 0; i < 5; i++)
            {
                // The loop index is also each item's code, so the five armors, accessories and
                // materia get HexValue 0 to 4.
                _heros._armor.Add(new ArmorStruct() { Name = "Armor Name " + i, HexValue = i, MateriaCount = 4, ArmorText = "AP:x1 Spi:+35", Relationship_1 = true });
            }

            for (int i = 0; i < 5; i++)
            {
                _heros._accessory.Add(new Struct1() { Name = "Accessory Name " + i, HexValue = i, AccessoryText = "Spi:+35" });
            }

            for (int i = 0; i < 5; i++)
            {
                _heros._materia.Add(new MateriaStruct() { Name = "Materia Name " + i, HexValue = i, MateriaText = "Spi:+25", ico = "smiley_biggrin.gif" });
            }

            {
                // Hero 1 puts weapon, armor and accessory at offsets 24, 25 and 26. Most stat
                // offsets are 10 and the Sources offsets are 100, and fields with the same offset
                // refer to the same byte of buf.
                var h1 = new Hero();


                h1.heroName = "Hero 1";
                h1.heroIcon = "Hero Icon";
                h1._weaponsOffset = 24;
                h1._armorOffset = 25;
                h1._accessoryOffset = 26;
                h1._ExpOffset = 1000;
                h1._ExpnextlevelOffset = 1000;
                h1._StrOffset = 10;
                h1._VitOffset = 10;
                h1._MagOffset = 10;
                h1._SpirOffset = 10;
                h1._DextOffset = 10;
                h1._LuckOffset = 10;
                h1._SourcesStrOffset = 100;
                h1._SourcesVitOffset = 100;
                h1._SourcesMagOffset = 100;
                h1._SourcesSpirOffset = 100;
                h1._SourcesDextOffset = 100;
                h1._SourcesLuckOffset = 100;
                h1._HPOffset = 10;
                h1._BaseHPOffset = 10;
                h1._MaxHPOffset = 10;
                h1._MPOffset = 10;
                h1._BaseMPOffset = 10;
                h1._MaxMPOffset = 10;
                h1._KillsOffset = 10;
                h1._Limit11Offset = 10;
                h1._Limit21Offset = 10;
                h1._Limit31Offset = 10;
                h1._LimitlevelOffset = 10;
                h1._LevelOffset = 10;


                _heros._heros.Add(h1);

                // Index 0 is the hero just added only when the list started out empty.
                for (int i = 0; i < 5; i++)
                {
                    _heros._heros[0]._weapons.Add(new WeaponsStruct() { Name = "Weapons Name " + i + " Hero 1", HexValue = i, MateriaCount = 8, WeaponText = "AP:x1 Spi:+35 Mag:+43" });
                }
            }

            {
                // Hero 2 matches Hero 1 except for its name and equipment offsets 28, 29 and 30,
                // four above Hero 1's.
                var h2 = new Hero();


                h2.heroName = "Hero 2";
                h2.heroIcon = "Hero Icon";
                h2._weaponsOffset = 28;
                h2._armorOffset = 29;
                h2._accessoryOffset = 30;
                h2._ExpOffset = 1000;
                h2._ExpnextlevelOffset = 1000;
                h2._StrOffset = 10;
                h2._VitOffset = 10;
                h2._MagOffset = 10;
                h2._SpirOffset = 10;
                h2._DextOffset = 10;
                h2._LuckOffset = 10;
                h2._SourcesStrOffset = 100;
                h2._SourcesVitOffset = 100;
                h2._SourcesMagOffset = 100;
                h2._SourcesSpirOffset = 100;
                h2._SourcesDextOffset = 100;
                h2._SourcesLuckOffset = 100;
                h2._HPOffset = 10;
                h2._BaseHPOffset = 10;
                h2._MaxHPOffset = 10;
                h2._MPOffset = 10;
                h2._BaseMPOffset = 10;
                h2._MaxMPOffset = 10;
                h2._KillsOffset = 10;
                h2._Limit11Offset = 10;
                h2._Limit21Offset = 10;
                h2._Limit31Offset = 10;
                h2._LimitlevelOffset = 10;
                h2._LevelOffset = 10;

                _heros._heros.Add(h2);

                for (int i = 0; i < 5; i++)
                {
                    _heros._heros[1]._weapons.Add(new WeaponsStruct() { Name = "Weapons Name " + i + " Hero 2", HexValue = i, MateriaCount = 8, WeaponText = "AP:x1 Spi:+35 Mag:+43" });
                }

                // Serialization runs once, after both heroes and their weapons exist, so the
                // output holds the full sample set.
                Util.SerializeToXml(_heros);
            }
        }


        public EventHandler labelLevelProgress_TextChanged { get; set; }

        /// <summary>
        /// A click re-syncs the bar to the track bar, with the same range requirement as the scroll
        /// handler.
        /// </summary>
        private void progressBar1_Click(object sender, EventArgs e)
        {
            progressBar1.Value = trackBarLevelProgress.Value;
        }

        /// <summary>
        /// Finds heroes by parsing the control's Name as an index into _heros._heros, so Names must
        /// be decimal integers within the list; int.Parse throws FormatException otherwise. There
        /// is no return, so every selected hero is updated.
        /// </summary>
        private void checkBoxBR_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;
                if (heroControl.selected)
                {
                    int heroNumber = int.Parse(heroControl.Name);
                    if (checkBox.Checked)
                    {
                        // Only 254 (checked) or 255 (unchecked) is ever stored, whatever the byte
                        // held before.
                        buf[_heros._heros[heroNumber].CheckBox_BackRow_Offset] = 254;
                    }
                    else
                    {
                        buf[_heros._heros[heroNumber].CheckBox_BackRow_Offset] = 255;
                    }

                }
            }

        }//CheckBox_BackRow_Offset
        /// <summary>
        /// Sets or clears the bit 32 in the Fury_and_Sadness byte of every selected hero and leaves
        /// the other bits. Example: 0x10 becomes 0x30 on a check and 0x10 again on an uncheck, and
        /// 0x20 stays 0x20 on a check.
        /// </summary>
        private void checkBoxF_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                if (heroControl.selected)
                {
                    int heroNumber = int.Parse(heroControl.Name);
                    if (checkBox.Checked)
                    {
                        buf[_heros._heros[heroNumber].Fury_and_Sadness_Offset] |= (32);
                    }
                    else
                    {
                        buf[_heros._heros[heroNumber].Fury_and_Sadness_Offset] &= unchecked((byte)~32);
                    }
                }
            }

        }//Fury_and_Sadness_Offset
        /// <summary>
        /// Same scheme with 16 on the same byte, so both flags can be held at once: 0x00, check S,
        /// 0x10, check F, 0x30.
        /// </summary>
        private void checkBoxS_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                if (heroControl.selected)
                {
                    int heroNumber = int.Parse(heroControl.Name);
                    if (checkBox.Checked)
                    {
                        buf[_heros._heros[heroNumber].Fury_and_Sadness_Offset] |= (16);
                    }
                    else
                    {
                        buf[_heros._heros[heroNumber].Fury_and_Sadness_Offset] &= unchecked((byte)~16);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the two bytes at Limit_Offset as a little-endian Int16, sets or clears the check
        /// box's Tag bits, and writes both bytes back for every selected hero. The Tag must
        /// convert to Int16, since Convert.ToInt16 throws on non-numeric or out-of-range tags. The
        /// other bits stay as they are.
        /// </summary>
        private void checkBoxLimits_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            foreach (var item in HeroPanel.Controls)
            {
                var heroControl = item as UserControlHeros;

                if (heroControl.selected)
                {
                    int heroNumber = int.Parse(heroControl.Name);

                    if (checkBox.Checked)
                    {
                        byte[] barray2 = new byte[2] { buf[_heros._heros[heroNumber].Limit_Offset], buf[_heros._heros[heroNumber].Limit_Offset + 1] };

                        // Example: bytes 0x01, 0x3F read as 0x3F01; a Tag of 2 gives 0x3F03, which
                        // is stored as 0x03, 0x3F.
                        var result = BitConverter.ToInt16(barray2, 0); //XX 3F
                        var checkboxvalue = Convert.ToInt16(checkBox.Tag);
                        result |= checkboxvalue;
                        byte[] barray1 = BitConverter.GetBytes(result);
                        buf[_heros._heros[heroNumber].Limit_Offset] = barray1[0];
                        buf[_heros._heros[heroNumber].Limit_Offset + 1] = barray1[1];
                        // The label lists bytes in buffer order, low byte first, so 0x3F03 shows
                        // as "033F".
                        labelbuf.Text = barray1[0].ToString("X2") + barray1[1].ToString("X2");
                    }
                    else
                    {
                        byte[] barray2 = new byte[2] { buf[_heros._heros[heroNumber].Limit_Offset], buf[_heros._heros[heroNumber].Limit_Offset + 1] };

                        // Clearing a bit that is already clear leaves both bytes as they are.
                        Int16 result = BitConverter.ToInt16(barray2, 0); //XX 3F
                        var checkboxvalue = Convert.ToInt16(checkBox.Tag);
                        result &= (Int16)~checkboxvalue;
                        byte[] barray1 = BitConverter.GetBytes(result);
                        buf[_heros._heros[heroNumber].Limit_Offset] = barray1[0]; //XX
                        buf[_heros._heros[heroNumber].Limit_Offset + 1] = barray1[1]; //3F
                        labelbuf.Text = barray1[0].ToString("X2") + barray1[1].ToString("X2");
                    }
                }

            }

        }//Limit_Offset

        /// <summary>
        /// Edits the current materia slot at adress when a slot control is current and the combo
        /// text names a listed materia. It reads the four bytes after adress as a little-endian
        /// Int32, sets or clears the Tag's bit, and writes back only the three low bytes. The byte at
        /// adress + 4 is read but never written. It then stores the materia's code at adress and
        /// refreshes the numeric control.
        /// </summary>
        private void checkBoxES_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            if (currentSelectedControlM != null)
            {
                foreach (MateriaStruct materia in _heros._materia)
                {
                    if (comboBoxMateria.Text == materia.Name)
                    {
                        if (checkBox.Checked)
                        {
                            byte[] barray2 = new byte[4] { buf[adress + 1], buf[adress + 2], buf[adress + 3], buf[adress + 4] };
                            // Example: 0x10, 0x27, 0x00, 0x00 read as 10000; a Tag of 4096 gives
                            // 14096 = 0x3710, stored as 0x10, 0x37, 0x00.
                            var result = BitConverter.ToInt32(barray2, 0);
                            var checkboxvalue = Convert.ToInt32(checkBox.Tag);
                            result |= checkboxvalue;
                            byte[] barray1 = BitConverter.GetBytes(result);
                            buf[adress + 1] = barray1[0];
                            buf[adress + 2] = barray1[1];
                            buf[adress + 3] = barray1[2];
                            // This label lists the most significant byte first, so 14096 shows as
                            // "003710", unlike the Limit label.
                            labelbufES.Text = barray1[2].ToString("X2") + barray1[1].ToString("X2") + barray1[0].ToString("X2");
                        }
                        else
                        {
                            byte[] barray2 = new byte[4] { buf[adress + 1], buf[adress + 2], buf[adress + 3], buf[adress + 4] };
                            Int32 result = BitConverter.ToInt32(barray2, 0);
                            var checkboxvalue = Convert.ToInt32(checkBox.Tag);
                            result &= ~checkboxvalue;
                            byte[] barray1 = BitConverter.GetBytes(result);
                            buf[adress + 1] = barray1[0];
                            buf[adress + 2] = barray1[1];
                            buf[adress + 3] = barray1[2];
                            labelbufES.Text = barray1[2].ToString("X2") + barray1[1].ToString("X2") + barray1[0].ToString("X2");
                        }
                        // The code is stored after either branch, so the slot's first byte always
                        // names the materia picked in the combo.
                        buf[adress] = (byte)materia.HexValue;

                        // Same 24-bit rebuild as in Allto0_Click: 0x10, 0x37, 0x00 at + 1 to + 3
                        // give 14096 for the numeric control.
                        byte b3 = buf[adress + 3];
                        byte b2 = buf[adress + 2];
                        byte b1 = buf[adress + 1];
                        unchecked
                        {

                            int result = 0;

                            
                        result |= b3 << 16;
                        result |= b2 << 8;
                        result |= b1;
                        if (result > -1 && result < 16777216)
                            userControlNumUpDown1.Value = result;
                    }

                        
                        // return ends the handler after the first materia whose name matches the
                        // combo text.
                        return;
                    }

                }

            }
        }
    }

}
