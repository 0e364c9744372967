/*
 * Drives the editor's main window end to end: each test builds it through EditorDriver, usually
 * with a catalog, opens a party file, changes controls the way a user would, then checks the bytes
 * that Save writes. The offsets checked here trace the first hero's record: equipment from 1,
 * experience from 8, stats from 16, two-byte fields from 28, then limit, level, flag and limit
 * bytes from 48 to 55, names from 56 and materia slots from 80 to 143. The second hero's record
 * starts at offset 150. The first test and the About test run without a catalog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Quicksilver.Tests
{
    /// <summary>
    /// One test a job of the main window, driven through its controls; the bytes are read back
    /// from the file that Save writes.
    /// </summary>
    public class EditorJobTests
    {
        [Fact]
        public void FirstStartWritesTheSampleCatalogAndTheNextStartReadsItBack()
        {
            // Built without a catalog, the driver runs a first start, which must leave a settings
            // file holding the sample catalog.
            using (var first = new EditorDriver())
            {
                Assert.True(File.Exists(EditorDriver.SettingsPath));
                Assert.Contains("<HexValue>0x4</HexValue>", File.ReadAllText(EditorDriver.SettingsPath));
                // The sample catalog gives two heroes, and the first is selected from the start.
                var heroes = first.Get<FlowLayoutPanel>("HeroPanel").Controls;
                Assert.Equal(2, heroes.Count);
                Assert.True(((UserControlHeros)heroes[0]).selected);
                // Until a file is opened there is nothing to save or edit, so Save and the edit
                // group stay disabled.
                Assert.False(first.Get<Button>("buttonSave").Enabled);
                Assert.False(first.Get<GroupBox>("groupBox1").Enabled);

                // A second window opened while the first is still alive starts from the settings
                // file just written, so its materia list shows the sample's five names.
                using (var second = new Form1())
                {
                    var materia = (ComboBox)second.Controls.Find("comboBoxMateria", true)[0];
                    Assert.Equal(new object[] { "Materia Name 0", "Materia Name 1", "Materia Name 2", "Materia Name 3", "Materia Name 4" }, materia.Items.Cast<object>());
                }
            }
        }

        [Fact]
        public void OpeningAFileShowsTheSelectedHeroAndSaveWritesItBackUnchanged()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                // Each call builds the same fixture bytes, so the file read back can be compared
                // with the one given whole.
                byte[] file = EditorDriver.PartyFile();
                editor.Open(file);

                Assert.Equal("Sword 01", editor.Get<ComboBox>("comboBoxWeapons").Text);
                Assert.Equal("Armor 1", editor.Get<ComboBox>("comboBoxArmor").Text);
                Assert.Equal("Ring 2", editor.Get<ComboBox>("comboBoxAccessory").Text);
                Assert.Equal("Character 1", editor.Get<ComboBox>("comboBoxCharacterID").Text);
                Assert.Equal(123456m, editor.Get<NumericUpDown>("numericUpDownExp").Value);
                Assert.Equal(50m, editor.Get<NumericUpDown>("numericUpDownStr").Value);
                Assert.Equal("1234", editor.Get<MyTextBox>("myTextBoxHP").Text);
                Assert.Equal("Cloud", editor.Get<TextBox>("textBoxName").Text);
                Assert.Equal("Cl", editor.Get<TextBox>("textBoxMenuName").Text);
                Assert.Equal(CheckState.Checked, editor.Get<CheckBox>("checkBoxBR").CheckState);
                Assert.True(editor.Get<CheckBox>("checkBoxF").Checked);
                Assert.False(editor.Get<CheckBox>("checkBoxS").Checked);
                Assert.True(editor.Get<Button>("buttonSave").Enabled);

                // Opening and saving with no edits must give back every byte unchanged, including
                // fields this test does not look at.
                Assert.Equal(file, editor.Save());
            }
        }

        [Fact]
        public void SelectingAnotherHeroShowsItsOwnWeaponsAndEditsItsOwnBytes()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                byte[] file = EditorDriver.PartyFile();
                // Offsets 151 and 166 are bytes 1 and 16 of the second hero's record, the same
                // places as hero 0's equipment byte and strength.
                file[150 + 1] = 2;
                file[150 + 16] = 77;
                editor.Open(file);

                // Selecting hero 1 must reload the controls from that hero's bytes, so the weapon
                // list shows its own three swords.
                editor.SelectHero(1);

                var weapons = editor.Get<ComboBox>("comboBoxWeapons");
                Assert.Equal(new object[] { "Sword 10", "Sword 11", "Sword 12" }, weapons.Items.Cast<object>());
                Assert.Equal("Sword 12", weapons.Text);
                Assert.Equal(77m, editor.Get<NumericUpDown>("numericUpDownStr").Value);

                editor.Get<NumericUpDown>("numericUpDownStr").Value = 99;
                byte[] saved = editor.Save();
                Assert.Equal(99, saved[150 + 16]);
                // Byte 16 still holds the fixture's 50, so the edit went only into hero 1's
                // record.
                Assert.Equal(50, saved[16]);
            }
        }

        [Fact]
        public void StatsAndSourcesAreOneByteEach()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                editor.Open(EditorDriver.PartyFile());
                // The order matches the file: six stats at 16 to 21, then their six source counts
                // at 22 to 27.
                string[] names = { "Str", "Vit", "Mag", "Spir", "Dext", "Luck", "SourcesStr", "SourcesVit", "SourcesMag", "SourcesSpir", "SourcesDext", "SourcesLuck" };
                for (int i = 0; i < names.Length; i++)
                {
                    // Values 200 to 211 are above 127, so a signed or seven-bit store would show
                    // up here.
                    editor.Get<NumericUpDown>("numericUpDown" + names[i]).Value = 200 + i;
                }
                byte[] saved = editor.Save();
                for (int i = 0; i < names.Length; i++)
                {
                    Assert.Equal(200 + i, saved[16 + i]);
                }
            }
        }

        [Fact]
        public void TwoByteFieldsAreWrittenLowByteFirstAndTextThatIsNoNumberIsStoredAsZero()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                editor.Open(EditorDriver.PartyFile());
                string[] boxes = { "myTextBoxHP", "myTextBoxBaseHP", "myTextBoxMaxHP", "myTextBoxMP", "myTextBoxBaseMP", "myTextBoxMaxMP", "myTextBoxKills", "myTextBoxLimit11", "myTextBoxLimit21", "myTextBoxLimit31" };
                for (int i = 0; i < boxes.Length; i++)
                {
                    // Ten 16-bit fields lie back to back from offset 28, so box i lands at 28 +
                    // 2i.
                    editor.Get<MyTextBox>(boxes[i]).Text = (9990 + i).ToString();
                }
                byte[] saved = editor.Save();
                for (int i = 0; i < boxes.Length; i++)
                {
                    // Low byte first: 9990 is 0x2706, so saved[28] is 0x06 and saved[29] is 0x27.
                    Assert.Equal(9990 + i, saved[28 + 2 * i] + 256 * saved[29 + 2 * i]);
                }

                // Text that does not parse as a number is stored as zero, not kept from the last
                // value.
                editor.Get<MyTextBox>("myTextBoxHP").Text = "abc";
                saved = editor.Save();
                Assert.Equal(0, saved[28]);
                Assert.Equal(0, saved[29]);
            }
        }

        [Fact]
        public void LevelAndLimitLevelAreOneByteAndExpIsFourBytes()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                editor.Open(EditorDriver.PartyFile());
                editor.Get<MyTextBox>("myTextBoxLevel").Text = "99";
                editor.Get<MyTextBox>("myTextBoxLimitlevel").Text = "4";
                // 4294967295 is the largest 32-bit unsigned value, so all four experience bytes at
                // 8 to 11 become 0xFF.
                editor.Get<NumericUpDown>("numericUpDownExp").Value = 4294967295m;
                // 0x01020304 is written low byte first at 12 to 15, giving 04 03 02 01.
                editor.Get<NumericUpDown>("numericUpDownExpnextlevel").Value = 0x01020304;

                byte[] saved = editor.Save();
                Assert.Equal(99, saved[50]);
                // Limit level sits at 48 and level at 50, with the limit bar's byte at 49 between
                // them.
                Assert.Equal(4, saved[48]);
                Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0x03, 0x02, 0x01 }, saved.Skip(8).Take(8));
            }
        }

        [Fact]
        public void TheLimitBarTakesTypingSliderAndWheelWithinOneByte()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                editor.Open(EditorDriver.PartyFile());
                // The bar is a user control, so its inner text box and slider are found among its
                // own controls.
                var bar = editor.Get<UserControlLimitBar>("userControlLimitBar1");
                var box = (TextBox)bar.Controls.Find("textBox11", false)[0];
                var slider = (TrackBar)bar.Controls.Find("trackBar11", false)[0];

                box.Text = "120";
                Assert.Equal(120, editor.Save()[49]);

                slider.Value = 30;
                // Setting Value alone does not raise Scroll, so the event is raised as a drag
                // would.
                EditorDriver.Raise(slider, "OnScroll", EventArgs.Empty);
                Assert.Equal(30, editor.Save()[49]);
                Assert.Equal("30", box.Text);

                // A delta of -120 is one notch down, and from 30 it takes the byte to 0.
                EditorDriver.Raise(box, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(0, editor.Save()[49]);

                // Input above one byte is clamped to 255, and the box is rewritten to show the
                // kept value.
                box.Text = "999";
                Assert.Equal(255, editor.Save()[49]);
                Assert.Equal("255", box.Text);

                // At the limit a wheel-up keeps it; digits past an int's range mean the limit, and
                // pasted text that is no number counts as 0.
                EditorDriver.Raise(box, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.Equal(255, editor.Save()[49]);
                box.Text = "99999999999";
                Assert.Equal(255, editor.Save()[49]);
                box.Text = "2x";
                Assert.Equal(0, editor.Save()[49]);

                var letter = new KeyPressEventArgs('x');
                // Handled set to true means the key is dropped, so letters never reach the box
                // while digits pass.
                EditorDriver.Raise(box, "OnKeyPress", letter);
                Assert.True(letter.Handled);
                var digit = new KeyPressEventArgs('7');
                EditorDriver.Raise(box, "OnKeyPress", digit);
                Assert.False(digit.Handled);
            }
        }

        [Fact]
        public void LevelProgressMovesTheLabelTheBarAndTheByte()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                editor.Open(EditorDriver.PartyFile());
                var track = editor.Get<TrackBar>("trackBarLevelProgress");
                // As with the limit slider, Scroll is raised by hand so the handler moves the
                // label, the bar and byte 51 together.
                track.Value = 200;
                EditorDriver.Raise(track, "OnScroll", EventArgs.Empty);

                Assert.Equal("200", editor.Get<Label>("labelLevelProgress").Text);
                Assert.Equal(200, editor.Get<ProgressBar>("progressBar1").Value);
                Assert.Equal(200, editor.Save()[51]);
            }
        }

        [Fact]
        public void EquipmentWritesItsByteShowsItsTextAndLaysOutItsSlots()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                editor.Open(EditorDriver.PartyFile());
                // Choosing by item text makes the combos set their bytes, info labels and slot
                // layouts through their change handlers.
                editor.Get<ComboBox>("comboBoxWeapons").SelectedItem = "Sword 02";
                editor.Get<ComboBox>("comboBoxArmor").SelectedItem = "Armor 2";
                editor.Get<ComboBox>("comboBoxAccessory").SelectedItem = "Ring 0";
                editor.Get<ComboBox>("comboBoxCharacterID").SelectedItem = "Character 2";

                Assert.Equal("Weapon text 2", editor.Get<Label>("WeaponInfoLabel").Text);
                Assert.Equal("Armor text 2", editor.Get<Label>("ArmorInfoLabel").Text);
                Assert.Equal("Ring text 0", editor.Get<Label>("AccessoryInfoLabel").Text);
                var weaponSlots = editor.Get<UserControlMaterias>("userControlMaterias1");
                var armorSlots = editor.Get<UserControlMaterias>("userControlMaterias2");
                // Both pieces show four slot buttons, but only the armor's catalog entry links a
                // pair.
                Assert.Equal(4, weaponSlots.buttons.Count);
                Assert.Equal(4, armorSlots.buttons.Count);
                // Armor links its second pair of slots: one link icon.
                Assert.Single(armorSlots.Controls.OfType<TransparentControl>());
                Assert.Empty(weaponSlots.Controls.OfType<TransparentControl>());

                byte[] saved = editor.Save();
                // The four bytes from offset 1 take the chosen character, weapon, armor and
                // accessory values from the catalog.
                Assert.Equal(new byte[] { 2, 0x12, 0x20, 0x32 }, saved.Skip(1).Take(4));
            }
        }

        [Fact]
        public void BackRowFuryAndSadnessSetTheirBytes()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                editor.Open(EditorDriver.PartyFile());
                editor.Get<CheckBox>("checkBoxBR").Checked = false;
                editor.Get<CheckBox>("checkBoxS").Checked = true;
                byte[] saved = editor.Save();
                // Back row is stored as a whole byte: 0xFF when unchecked and 0xFE when checked.
                Assert.Equal(0xFF, saved[52]);
                // Byte 53 holds the two flags: fury adds 0x20 and sadness 0x10, so both give 0x30
                // and sadness alone gives 0x10.
                Assert.Equal(0x30, saved[53]);

                editor.Get<CheckBox>("checkBoxBR").Checked = true;
                editor.Get<CheckBox>("checkBoxF").Checked = false;
                saved = editor.Save();
                Assert.Equal(0xFE, saved[52]);
                Assert.Equal(0x10, saved[53]);
            }
        }

        [Fact]
        public void LearnedLimitsShowTheTwoByteFieldAndEditItBitByBit()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                editor.Open(EditorDriver.PartyFile());
                // 0x05 0x01: limits 1-1 and 1-3 from the first byte, 3-3 from the second.
                Assert.True(editor.Get<CheckBox>("checkBoxL11").Checked);
                Assert.False(editor.Get<CheckBox>("checkBoxL12").Checked);
                Assert.True(editor.Get<CheckBox>("checkBoxL13").Checked);
                Assert.True(editor.Get<CheckBox>("checkBoxL33").Checked);
                Assert.False(editor.Get<CheckBox>("checkBoxL43").Checked);
                // The label shows the two limit bytes at 54 and 55 as hex, in file order.
                Assert.Equal("0501", editor.Get<Label>("labelbuf").Text);

                editor.Get<CheckBox>("checkBoxL43").Checked = true;
                editor.Get<CheckBox>("checkBoxL11").Checked = false;
                // Checking 4-3 sets bit 3 of the second byte (0x01 to 0x09), and clearing 1-1
                // drops bit 0 of the first (0x05 to 0x04).
                Assert.Equal("0409", editor.Get<Label>("labelbuf").Text);
                byte[] saved = editor.Save();
                Assert.Equal(0x04, saved[54]);
                Assert.Equal(0x09, saved[55]);
            }
        }

        [Fact]
        public void NameAndMenuNameAreWrittenAsTextBytes()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                editor.Open(EditorDriver.PartyFile());
                editor.Get<TextBox>("textBoxName").Text = "Tifa";
                editor.Get<TextBox>("textBoxMenuName").Text = "Ti fa";
                byte[] saved = editor.Save();
                // Each character is stored as its code less 0x20, so 'T' (0x54) becomes 0x34, and
                // the eleven-byte field is padded with 0xFF.
                Assert.Equal(new byte[] { 0x34, 0x49, 0x46, 0x41, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, saved.Skip(56).Take(11));
                // The menu name field is ten bytes from 67, and its space is stored as 0x00.
                Assert.Equal(new byte[] { 0x34, 0x49, 0x00, 0x46, 0x41, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, saved.Skip(67).Take(10));
            }
        }

        [Fact]
        public void MateriaSlotsTakeAMateriaItsApAndTheBulkButtons()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                editor.Open(EditorDriver.PartyFile());
                var slots = editor.Get<UserControlMaterias>("userControlMaterias1");
                var materia = editor.Get<ComboBox>("comboBoxMateria");
                // Each slot has four bytes: a materia id, then 24 bits of AP, low byte first.
                var ap = editor.Get<UserControlNumUpDown>("userControlNumUpDown1");

                // Weapon slot 1 holds materia 1 with AP 0x001234.
                slots.buttons[0].PerformClick();
                Assert.Equal("Materia 1", materia.Text);
                Assert.Equal(0x1234, ap.Value);
                // The label shows the slot's three AP bytes as six hex digits.
                Assert.Equal("001234", editor.Get<Label>("labelbufES").Text);
                // 0x34 has bit 2 set and bit 0 clear, so ES3 is checked and ES1 is not.
                Assert.True(editor.Get<CheckBox>("checkBoxES3").Checked);
                Assert.False(editor.Get<CheckBox>("checkBoxES1").Checked);
                Assert.Equal("Materia text 1", editor.Get<Label>("MateriaInfoLabel").Text);

                // The empty second slot gets materia 2, then AP through the box and one AP bit.
                slots.buttons[1].PerformClick();
                // Selecting an empty slot leaves the materia combo with nothing selected.
                Assert.Equal(-1, materia.SelectedIndex);
                materia.SelectedItem = "Materia 2";
                ap.Value = 70000;
                editor.Get<CheckBox>("checkBoxES1").Checked = true;
                byte[] saved = editor.Save();
                // Slot 2 sits at 84 to 87; 70000 is 0x011170, and checking ES1 sets bit 0 of the
                // low byte, giving 0x71 and AP 70001.
                Assert.Equal(new byte[] { 2, 0x71, 0x11, 0x01 }, saved.Skip(84).Take(4));
                Assert.Equal(70001, ap.Value);

                editor.Get<Button>("AlltoMaster").PerformClick();
                saved = editor.Save();
                // Master fills the AP of each filled slot with 0xFFFFFF, which is 16777215, and
                // leaves the ids alone.
                Assert.Equal(new byte[] { 1, 0xFF, 0xFF, 0xFF, 2, 0xFF, 0xFF, 0xFF }, saved.Skip(80).Take(8));
                Assert.Equal(16777215, ap.Value);

                editor.Get<Button>("Allto0").PerformClick();
                saved = editor.Save();
                Assert.Equal(new byte[] { 1, 0, 0, 0, 2, 0, 0, 0 }, saved.Skip(80).Take(8));
                Assert.Equal(0, ap.Value);

                // Removing all sets each of the sixteen slot ids from 80 to 140 to 0xFF, and every
                // button goes back to the empty image.
                editor.Get<Button>("RemoveAll").PerformClick();
                saved = editor.Save();
                for (int i = 80; i < 144; i += 4)
                {
                    Assert.Equal(0xFF, saved[i]);
                }
                Assert.All(slots.buttons, b => Assert.Same(slots.slotEmpty, b.BackgroundImage));
            }
        }

        [Fact]
        public void SaveWritesTheFileAndCyclesItsLabel()
        {
            using (var editor = new EditorDriver(EditorDriver.Catalog()))
            {
                editor.Open(EditorDriver.PartyFile());
                var label = editor.Get<Label>("labelFileSaved");
                // Four saves in a row go round the label's three texts and come back to the first.
                var seen = Enumerable.Range(0, 4).Select(i => { editor.Save(); return label.Text; }).ToArray();
                Assert.Equal(new[] { "File Saved", "Saved Again", "And Again", "File Saved" }, seen);
            }
        }

        [Fact]
        public void TheAboutLinkShowsTheProgramsNameAndVersion()
        {
            using (var editor = new EditorDriver())
            {
                string[] shown = null;
                // The link click does not return while the box is open, so a timer running in the
                // message loop finds the box, reads its texts and closes it with its one button.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var about = Application.OpenForms.OfType<AboutBox>().FirstOrDefault();
                    if (about == null) return;
                    timer.Stop();
                    shown = about.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                    about.Controls.OfType<Button>().Single().PerformClick();
                };
                timer.Start();
                var link = editor.Get<LinkLabel>("linkLabel1");
                // The texts are read inside the timer, so they are set by the time the click
                // returns and the asserts run.
                EditorDriver.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));

                Assert.Contains("Quicksilver save editor", shown);
                Assert.Contains("Version 1.0.0.0", shown);
                Assert.Contains("OK", shown);
            }
        }
    }
}
