/*
 * Reads the party data file into one byte buffer, shows the selected party member's values from it
 * and writes each edit straight back into that buffer, which Save writes out whole. LoadSettings
 * deserializes the hero, armor, accessory, character-ID and materia tables from XML. It then
 * builds one clickable hero control per hero and names it by its index, so a control's Name
 * doubles as the index into _heros._heros and matches that hero's privateName. Selecting a hero
 * runs userControlHeros_Click, which uses that hero's offsets to fill every control from buf.
 * While it sets each control it detaches that control's change handler, so loading does not write
 * back. The weapon and armor combo handlers write the chosen item byte and rebuild the slot icons,
 * and a click on a materia slot stores that slot's buffer offset in adress. Multi-byte numbers are
 * read least significant byte first by GetNum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Quicksilver
{
    public partial class Form1 : Form
    {
        //strings
        String[] SaveStates = new string[] { "File Saved", "Saved Again", "And Again" };
        //classes
        MainSructure _heros = new MainSructure();
        // The opened file's bytes and path, set by buttonOpenFile_Click.
        byte[] buf;
        string filename;
        // Offset of the materia slot last clicked, set by userControlMaterias_slotClicked.
        int adress;
        Limits limits;
        // The materia control whose slot was clicked last.
        UserControlMaterias currentSelectedControlM;

        /// <summary>
        /// The order of steps matters. InitializeComponent must come first because LoadSettings
        /// adds controls to HeroPanel and fills the combo boxes. LoadSettings also selects hero 0
        /// while buf is still empty, so that first click only marks the selection and clears the
        /// display.
        /// </summary>
        public Form1()
        {
            // Creates the designer controls, including HeroPanel and all combo boxes, text boxes
            // and checkboxes used below.
            InitializeComponent();
            
            //Initializes class for hero and other structures
            LoadSettings();
                                    
            // The click made inside LoadSettings never reaches the limit checks because buf holds
            // no data yet, so creating limits after it does not leave limits unset when it is
            // first used.
            limits = new Limits();


            //Hides the first letter UCs for party members that have not yet joined
            foreach (Control ctrl in HeroPanel.Controls)
            {
                // HeroPanel is scanned by type, so only the hero controls built in LoadSettings
                // are considered here.
                if (ctrl.GetType() == typeof(UserControlHeros))
                {
                    // Names are the index strings assigned in LoadSettings, so Int32.Parse gets
                    // plain numbers. Indices 0 and 1 stay visible. With five heroes, for example,
                    // the controls named "2", "3" and "4" are hidden.
                    if (Int32.Parse(ctrl.Name) > 1)
                    {
                        // Hidden controls still exist and keep their index, so the name-to-index
                        // mapping used by the other handlers is unchanged.
                        ctrl.Visible = false;
                    }
                }
            }

            
            
        }

        /// <summary>
        /// Loads the whole file into buf, then redraws the current hero by replaying its click
        /// handler, so every control shows values from the newly loaded bytes.
        /// </summary>
        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            // The dialog is created for each click; only a confirmed choice changes any state.
            OpenFileDialog fileOpen = new OpenFileDialog();
            // The title is only guidance; the "All files" filter entry still allows any file to be
            // picked.
            fileOpen.Title = "Open only NAMEMENU.MNU";
            // The first filter entry matches only that exact file name, and the second allows any
            // file.
            fileOpen.Filter = "NAMEMENU.MNU|NAMEMENU.MNU|All files|*.*";
            

            // Cancelling the dialog leaves filename, buf and the enabled state of every control as
            // they were.
            if (fileOpen.ShowDialog() == DialogResult.OK)
            {
                // Save writes back to this same path, so the file that was read is the one that
                // gets overwritten.
                filename = fileOpen.FileName;
                // Save is enabled only from here on, so buf and filename are both set before a
                // write can happen.
                buttonSave.Enabled = true;
                // Replaces buf wholesale. Any unsaved edits made to a previously loaded buffer are
                // discarded.
                buf = File.ReadAllBytes(fileOpen.FileName);

                // LoadSettings selects hero 0 at startup, and selection moves between controls, so
                // one hero is normally marked selected here.
                foreach (UserControlHeros item in HeroPanel.Controls)
                {
                    // The selected flag is set only by userControlHeros_Click, which clears it on
                    // every other hero control.
                    if (item.selected == true)
                    {
                        // The selection logic is reused with a null EventArgs; the handler reads
                        // only sender, so the arguments do not matter.
                        userControlHeros_Click(item, null);
                        // Only one hero can be selected, so the scan stops at the first match.
                        break;
                    }
                }

                //enable all tabs
                groupBox2.Enabled = true;
                // The editing groups become usable only after a file is loaded, so edits always
                // have a filled buf to write into.
                groupBox1.Enabled = true;
                // panel1 is enabled together with the two group boxes, once a file has been read.
                panel1.Enabled = true;
                
            }
        }

        /// <summary>
        /// Writes the whole buffer back to the opened path. The label then cycles through the
        /// SaveStates messages, so each save visibly changes the label text.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Every byte of buf is written, including bytes the editor changed as a side effect of
            // loading, such as the reset Fury and Sadness flag byte.
            File.WriteAllBytes(filename, buf);

            // Tag is an object. "as int?" gives null when no save has happened yet, which turns
            // into -1 below.
            int? saveStateIndex = this.labelFileSaved.Tag as int?;
            // A missing Tag becomes -1, so the first save lands on index 0.
            int saveIndex = saveStateIndex ?? -1;
            // Worked cycle with three messages: -1 becomes 0, then 1, then 2, and then (2+1) % 3
            // wraps back to 0.
            saveIndex = (saveIndex + 1) % SaveStates.Length;

            // Shows the message picked by the wrapped index.
            this.labelFileSaved.Text = SaveStates[saveIndex];  
            // The index is kept in Tag so the next save continues the cycle.
            this.labelFileSaved.Tag = saveIndex;
        }

        //Makes all UCs Deselect and calls the events to update information 
        private void userControlHeros_Click(object sender, EventArgs e)
        {
            // Callers always pass a hero control, either from its Click event or directly from
            // LoadSettings and buttonOpenFile_Click.
            UserControlHeros uc = sender as UserControlHeros;

            foreach (UserControlHeros item in HeroPanel.Controls)
            {
                {
                    // Controls are told apart by Name, which holds the hero index string.
                    if (item.Name != uc.Name)
                    {
                        // Clears the highlight on every hero control other than the clicked one.
                        item.BackColor = Color.Transparent;
                        // Clearing the flag on all other controls keeps exactly one hero marked
                        // selected, which the combo handlers rely on to find the current hero.
                        item.selected = false;
                    }
                }
            }
            // Red marks the active hero on screen.
            uc.BackColor = Color.Red;
            // The flag is what the other handlers search for; the colour is only visual.
            uc.selected = true;
 
            //Clears the information before reading file
            comboBoxWeapons.SelectedIndex = -1;
            // Resets the selections so values from the previous hero never stay on screen when the
            // new hero's byte matches no table entry.
            comboBoxArmor.SelectedIndex = -1;
            // Clears the accessory selection for the same reason as the other combo boxes.
            comboBoxAccessory.SelectedIndex = -1;
            // Clears the character-ID selection before it is matched again below.
            comboBoxCharacterID.SelectedIndex = -1;
            // The materia combo is cleared because no slot is chosen for the new hero yet.
            comboBoxMateria.SelectedIndex = -1;
            // The info texts are filled again only when a weapon or armor is chosen.
            WeaponInfoLabel.Text = "";
            ArmorInfoLabel.Text = "";
            AccessoryInfoLabel.Text = "";
            // Clears the materia text along with the other info labels.
            MateriaInfoLabel.Text = "";
            // Forgets the materia slot chosen for the previous hero, so it is not carried over to
            // the new one.
            if (currentSelectedControlM != null)
            {
                // Clears the reference to the last materia control that reported a slot click.
                currentSelectedControlM = null;
            }

            //Reads file
            if (buf != null && buf.Length != 0)
            {
                    //Finds out which party member is selected, reads data and displays it
                foreach (Hero hero in _heros._heros)
                {
                    // privateName and the control Name are both set from the same index in
                    // LoadSettings, which links a clicked control to its Hero entry.
                    if (hero.privateName == uc.Name)
                    { 
                        //add weapons to combobox
                        comboBoxWeapons.Items.Clear();
                        // Each hero has its own weapon list, so this combo is refilled on every
                        // selection, while the armor and accessory lists are shared and filled
                        // once.
                        foreach (WeaponsStruct weapon in hero._weapons)
                        {
                            // Adds the names in list order, so the combo shows this hero's weapons
                            // in the order they appear in the XML.
                            comboBoxWeapons.Items.Add(weapon.Name);
                        }
                        foreach (WeaponsStruct weapon in hero._weapons)
                        {
                            // Selects the weapon whose HexValue equals the stored byte. If none
                            // match, the combo stays empty. If several match, the last one wins
                            // because the loop does not stop.
                            if (buf[hero._weaponsOffset] == weapon.HexValue)
                            {
                                // Selection is by name, so two weapons with the same name resolve
                                // to the first such item in the combo.
                                comboBoxWeapons.SelectedItem = weapon.Name;
                            }
                        }
                        // Armor comes from the shared table, matched against this hero's armor
                        // byte.
                        foreach (ArmorStruct armor in _heros._armor)
                        {
                            // Matching works the same way as for weapons: an equal HexValue
                            // selects the entry, and no match leaves the combo cleared.
                            if (buf[hero._armorOffset] == armor.HexValue)
                            {
                                comboBoxArmor.SelectedItem = armor.Name;
                            }
                        }
                        // Accessories also come from a shared table, matched on this hero's
                        // accessory byte.
                        foreach (Struct1 accessory in _heros._accessory)
                        {
                            // The accessory shown is the last table entry whose HexValue equals
                            // the byte.
                            if (buf[hero._accessoryOffset] == accessory.HexValue)
                            {
                                comboBoxAccessory.SelectedItem = accessory.Name;
                            }
                        }
                        // The character-ID byte is matched the same way against the shared
                        // character-ID table.
                        foreach (StructCharacterID CharacterID in _heros._CharacterID)
                        {
                            // An unknown character-ID byte leaves the combo cleared and the byte
                            // in buf untouched.
                            if (buf[hero._CharacterIDOffset] == CharacterID.HexValue)
                            {
                                comboBoxCharacterID.SelectedItem = CharacterID.Name;
                            }
                        }

                        /* reads data from the main menuname file */

                        //exp
                        //XP is a 4 byte value, so we read 4 starting at the byte
                        numericUpDownExp.ValueChanged -= new System.EventHandler(this.numericUpDownExp_ValueChanged);
                        // Four bytes, least significant first. NumericUpDown.Value rejects values
                        // outside Minimum and Maximum, so the control's Maximum must cover the
                        // stored number.
                        numericUpDownExp.Value = GetNum(hero._ExpOffset, 4);
                        numericUpDownExp.ValueChanged += new System.EventHandler(this.numericUpDownExp_ValueChanged);

                        //Exp for next level
                        //XP is a 4 byte value, so we read 4 starting at the byte
                        numericUpDownExpnextlevel.ValueChanged -= new System.EventHandler(this.numericUpDownExpnextlevel_ValueChanged);
                        // The value for the next level is read the same way as experience: four
                        // bytes, least significant first.
                        numericUpDownExpnextlevel.Value = GetNum(hero._ExpnextlevelOffset, 4);
                        numericUpDownExpnextlevel.ValueChanged += new System.EventHandler(this.numericUpDownExpnextlevel_ValueChanged);

                        //Now Hero stats

                        //Strength
                        numericUpDownStr.ValueChanged -= new System.EventHandler(this.numericUpDownStr_ValueChanged);
                        // Each stat is a single byte, so the value is in the range 0 to 255.
                        numericUpDownStr.Value = GetNum(hero._StrOffset, 1);
                        numericUpDownStr.ValueChanged += new System.EventHandler(this.numericUpDownStr_ValueChanged);

                        //Vitality
                        numericUpDownVit.ValueChanged -= new System.EventHandler(this.numericUpDownVit_ValueChanged);
                        // Vitality is one byte, detached and reattached like the other stats.
                        numericUpDownVit.Value = GetNum(hero._VitOffset, 1);
                        numericUpDownVit.ValueChanged += new System.EventHandler(this.numericUpDownVit_ValueChanged);

                        //Magic
                        numericUpDownMag.ValueChanged -= new System.EventHandler(this.numericUpDownMag_ValueChanged);
                        // Magic is one byte.
                        numericUpDownMag.Value = GetNum(hero._MagOffset, 1);
                        numericUpDownMag.ValueChanged += new System.EventHandler(this.numericUpDownMag_ValueChanged);

                        //Spirit
                        numericUpDownSpir.ValueChanged -= new System.EventHandler(this.numericUpDownSpir_ValueChanged);
                        // Spirit is one byte.
                        numericUpDownSpir.Value = GetNum(hero._SpirOffset, 1);
                        numericUpDownSpir.ValueChanged += new System.EventHandler(this.numericUpDownSpir_ValueChanged);

                        //Dexterity
                        numericUpDownDext.ValueChanged -= new System.EventHandler(this.numericUpDownDext_ValueChanged);
                        // Dexterity is one byte.
                        numericUpDownDext.Value = GetNum(hero._DextOffset, 1);
                        numericUpDownDext.ValueChanged += new System.EventHandler(this.numericUpDownDext_ValueChanged);

                        //Luck
                        numericUpDownLuck.ValueChanged -= new System.EventHandler(this.numericUpDownLuck_ValueChanged);
                        // Luck is one byte.
                        numericUpDownLuck.Value = GetNum(hero._LuckOffset, 1);
                        numericUpDownLuck.ValueChanged += new System.EventHandler(this.numericUpDownLuck_ValueChanged);


                        //SourcesStr
                        numericUpDownSourcesStr.ValueChanged -= new System.EventHandler(this.numericUpDownSourcesStr_ValueChanged);
                        // The Sources counters are also single bytes, each at its own offset.
                        numericUpDownSourcesStr.Value = GetNum(hero._SourcesStrOffset, 1);
                        numericUpDownSourcesStr.ValueChanged += new System.EventHandler(this.numericUpDownSourcesStr_ValueChanged);

                        //SourcesVit
                        numericUpDownSourcesVit.ValueChanged -= new System.EventHandler(this.numericUpDownSourcesVit_ValueChanged);
                        // SourcesVit is read as one byte.
                        numericUpDownSourcesVit.Value = GetNum(hero._SourcesVitOffset, 1);
                        numericUpDownSourcesVit.ValueChanged += new System.EventHandler(this.numericUpDownSourcesVit_ValueChanged);

                        //SourcesMag
                        numericUpDownSourcesMag.ValueChanged -= new System.EventHandler(this.numericUpDownSourcesMag_ValueChanged);
                        // SourcesMag is read as one byte.
                        numericUpDownSourcesMag.Value = GetNum(hero._SourcesMagOffset, 1);
                        numericUpDownSourcesMag.ValueChanged += new System.EventHandler(this.numericUpDownSourcesMag_ValueChanged);

                        //SourcesSpir
                        numericUpDownSourcesSpir.ValueChanged -= new System.EventHandler(this.numericUpDownSourcesSpir_ValueChanged);
                        // SourcesSpir is read as one byte.
                        numericUpDownSourcesSpir.Value = GetNum(hero._SourcesSpirOffset, 1);
                        numericUpDownSourcesSpir.ValueChanged += new System.EventHandler(this.numericUpDownSourcesSpir_ValueChanged);

                        //SourcesDext
                        numericUpDownSourcesDext.ValueChanged -= new System.EventHandler(this.numericUpDownSourcesDext_ValueChanged);
                        // SourcesDext is read as one byte.
                        numericUpDownSourcesDext.Value = GetNum(hero._SourcesDextOffset, 1);
                        numericUpDownSourcesDext.ValueChanged += new System.EventHandler(this.numericUpDownSourcesDext_ValueChanged);

                        //SourcesLuck
                        numericUpDownSourcesLuck.ValueChanged -= new System.EventHandler(this.numericUpDownSourcesLuck_ValueChanged);
                        // SourcesLuck is read as one byte.
                        numericUpDownSourcesLuck.Value = GetNum(hero._SourcesLuckOffset, 1);
                        numericUpDownSourcesLuck.ValueChanged += new System.EventHandler(this.numericUpDownSourcesLuck_ValueChanged);

                        
                        //HP
                        //HP is a 2 byte value, so we read 2 starting at the byte
                        myTextBoxHP.TextChanged -= new System.EventHandler(this.textBoxHP_TextChanged);
                        // Two bytes, least significant first. For example, bytes 0x10 0x27 give
                        // 0x2710, which is 10000.
                        myTextBoxHP.Text = GetNum(hero._HPOffset, 2).ToString();
                        myTextBoxHP.TextChanged += new System.EventHandler(this.textBoxHP_TextChanged);


                        //BaseHp
                        //BaseHp is a 2 byte value, so we read 2 starting at the byte
                        myTextBoxBaseHP.TextChanged -= new System.EventHandler(this.textBoxBaseHP_TextChanged);
                        // BaseHP uses its own two-byte field, separate from current and maximum
                        // HP.
                        myTextBoxBaseHP.Text = GetNum(hero._BaseHPOffset, 2).ToString();
                        myTextBoxBaseHP.TextChanged += new System.EventHandler(this.textBoxBaseHP_TextChanged);


                        //MaxHP
                        //MaxHP is a 2 byte value, so we read 2 starting at the byte
                        myTextBoxMaxHP.TextChanged -= new System.EventHandler(this.textBoxMaxHP_TextChanged);
                        // MaxHP is read as a two-byte number.
                        myTextBoxMaxHP.Text = GetNum(hero._MaxHPOffset, 2).ToString();
                        myTextBoxMaxHP.TextChanged += new System.EventHandler(this.textBoxMaxHP_TextChanged);


                        //Mp
                        //HMp is a 2 byte value, so we read 2 starting at the byte
                        myTextBoxMP.TextChanged -= new System.EventHandler(this.textBoxMP_TextChanged);
                        // MP is read the same way as HP, as two bytes.
                        myTextBoxMP.Text = GetNum(hero._MPOffset, 2).ToString();
                        myTextBoxMP.TextChanged += new System.EventHandler(this.textBoxMP_TextChanged);


                        //BaseMp
                        //BaseMp is a 2 byte value, so we read 2 starting at the byte
                        myTextBoxBaseMP.TextChanged -= new System.EventHandler(this.textBoxBaseMP_TextChanged);
                        // BaseMP is read as a two-byte number.
                        myTextBoxBaseMP.Text = GetNum(hero._BaseMPOffset, 2).ToString();
                        myTextBoxBaseMP.TextChanged += new System.EventHandler(this.textBoxBaseMP_TextChanged);


                        //MaxMp
                        //MaxMp is a 2 byte value, so we read 2 starting at the byte
                        myTextBoxMaxMP.TextChanged -= new System.EventHandler(this.textBoxMaxMP_TextChanged);
                        // MaxMP is read as a two-byte number.
                        myTextBoxMaxMP.Text = GetNum(hero._MaxMPOffset, 2).ToString();
                        myTextBoxMaxMP.TextChanged += new System.EventHandler(this.textBoxMaxMP_TextChanged);


                        //Kills
                        //Kills is a 2 byte value, so we read 2 starting at the byte
                        myTextBoxKills.TextChanged -= new System.EventHandler(this.textBoxKills_TextChanged);
                        // Kills is read as two bytes, so it holds values from 0 to 65535.
                        myTextBoxKills.Text = GetNum(hero._KillsOffset, 2).ToString();
                        myTextBoxKills.TextChanged += new System.EventHandler(this.textBoxKills_TextChanged);


                        //Limit11
                        //Limit1 is a 2 byte value, so we read 2 starting at the byte
                        myTextBoxLimit11.TextChanged -= new System.EventHandler(this.textBoxLimit11_TextChanged);
                        // Each of these three counters is a two-byte number at its own offset.
                        myTextBoxLimit11.Text = GetNum(hero._Limit11Offset, 2).ToString();
                        myTextBoxLimit11.TextChanged += new System.EventHandler(this.textBoxLimit11_TextChanged);

                        //Limit21
                        //Limit21 is a 2 byte value, so we read 2 starting at the byte
                        myTextBoxLimit21.TextChanged -= new System.EventHandler(this.textBoxLimit21_TextChanged);
                        // Limit21 is the second counter of the three.
                        myTextBoxLimit21.Text = GetNum(hero._Limit21Offset, 2).ToString();
                        myTextBoxLimit21.TextChanged += new System.EventHandler(this.textBoxLimit21_TextChanged);

                        //Limit31
                        //Limit3 is a 2 byte value, so we read 2 starting at the byte
                        myTextBoxLimit31.TextChanged -= new System.EventHandler(this.textBoxLimit31_TextChanged);
                        // Limit31 is the third counter of the three.
                        myTextBoxLimit31.Text = GetNum(hero._Limit31Offset, 2).ToString();
                        myTextBoxLimit31.TextChanged += new System.EventHandler(this.textBoxLimit31_TextChanged);
                        
                        //LimitLevel
                        myTextBoxLimitlevel.TextChanged -= new System.EventHandler(this.textBoxLimitlevel_TextChanged);
                        // The limit level is a single byte, unlike the two-byte counters above.
                        myTextBoxLimitlevel.Text = GetNum(hero._LimitlevelOffset, 1).ToString();
                        myTextBoxLimitlevel.TextChanged += new System.EventHandler(this.textBoxLimitlevel_TextChanged);


                        //LimitBar
                        //userControlLimitBar1
                        userControlLimitBar1.valueChanged -= new UserControlLimitBar.MethodContainer(this.userControlLimitBar1_valueChanged);
                        // This control uses its own delegate type for valueChanged, so it is
                        // detached and reattached with that delegate.
                        userControlLimitBar1.Value = (int)GetNum(hero._LimitBarOffset, 1);
                        userControlLimitBar1.valueChanged += new UserControlLimitBar.MethodContainer(this.userControlLimitBar1_valueChanged);


                        //LevelProgress
                        trackBarLevelProgress.Scroll -= new System.EventHandler(this.trackBarLevelProgress_Scroll);
                        // One byte feeds the track bar, its label and the progress bar.
                        // TrackBar.Value rejects values outside the bar's Minimum and Maximum, so
                        // the stored byte must fit that range.
                        trackBarLevelProgress.Value = (int)GetNum(hero._LevelProgressOffset, 1);
                        // The label's own TextChanged handler is also detached, so setting its
                        // text during loading does not trigger anything.
                        labelLevelProgress.TextChanged -= labelLevelProgress_TextChanged;
                        // The label shows the same byte that was set on the track bar.
                        labelLevelProgress.Text = GetNum(hero._LevelProgressOffset, 1).ToString();
                        labelLevelProgress.TextChanged += labelLevelProgress_TextChanged;
                        trackBarLevelProgress.Scroll += new System.EventHandler(this.trackBarLevelProgress_Scroll);

                       /* progressbar*/
                        progressBar1.Click -= new System.EventHandler(this.progressBar1_Click);
                        // ProgressBar.Value likewise rejects values outside its Minimum and
                        // Maximum.
                        progressBar1.Value = (int)GetNum(hero._LevelProgressOffset, 1);
                        progressBar1.Click += new System.EventHandler(this.progressBar1_Click);
                        /*progressbar*/

                        AlltoMaster.Click -= new System.EventHandler(this.AlltoMaster_Click);
                        // Removing the handler before adding it keeps exactly one subscription, no
                        // matter how many times heroes are selected.
                        AlltoMaster.Click += new System.EventHandler(this.AlltoMaster_Click);



                        //Level
                        myTextBoxLevel.TextChanged -= new System.EventHandler(this.textBoxLevel_TextChanged);
                        // The level is a single byte.
                        myTextBoxLevel.Text = GetNum(hero._LevelOffset, 1).ToString();
                        myTextBoxLevel.TextChanged += new System.EventHandler(this.textBoxLevel_TextChanged);       

                        //Checkboxes
                        checkBoxBR.CheckedChanged -= new System.EventHandler(this.checkBoxBR_CheckedChanged);
                        // All three flag handlers are detached before any checkbox is set, because
                        // the switch below may also rewrite buf directly.
                        checkBoxF.CheckedChanged -= new System.EventHandler(this.checkBoxF_CheckedChanged);
                        checkBoxS.CheckedChanged -= new System.EventHandler(this.checkBoxS_CheckedChanged);

                        //backrow
                        if ((buf[hero.CheckBox_BackRow_Offset] & 0xFF) == 0xFE)
                        {
                            checkBoxBR.CheckState = CheckState.Checked;
                        }
                        else if ((buf[hero.CheckBox_BackRow_Offset] & 0xFF) == 0xFF)
                        {
                            checkBoxBR.CheckState = CheckState.Unchecked;
                        }
                        else
                        {
                            // Any other byte shows as indeterminate, and buf keeps that byte as it
                            // is.
                            checkBoxBR.CheckState = CheckState.Indeterminate;
                        }
                        //Fury&Sadness
                        switch (buf[hero.Fury_and_Sadness_Offset] & 0xFF)
                        {
                            case 0x00:
                                checkBoxF.Checked = false;
                                checkBoxS.Checked = false;
                                break;
                            case 0x10:
                                checkBoxF.Checked = false;
                                checkBoxS.Checked = true;
                                break;
                            case 0x20:
                                checkBoxF.Checked = true;
                                checkBoxS.Checked = false;
                                break;
                            case 0x30:
                                checkBoxF.Checked = true;
                                checkBoxS.Checked = true;
                                break;
                            default:
                                // Any other value, for example 0x21, is overwritten with 0x00 in
                                // buf. Simply selecting the hero therefore changes the buffer that
                                // the next Save writes.
                                buf[hero.Fury_and_Sadness_Offset] = 0x00;
                                checkBoxF.Checked = false;
                                checkBoxS.Checked = false;
                                break;
                        }
                        checkBoxBR.CheckedChanged += new System.EventHandler(this.checkBoxBR_CheckedChanged);
                        checkBoxF.CheckedChanged += new System.EventHandler(this.checkBoxF_CheckedChanged);
                        checkBoxS.CheckedChanged += new System.EventHandler(this.checkBoxS_CheckedChanged);


                        //unlock all limits 1.1

                        checkBoxL11.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        // All twelve limit checkboxes share one handler, which is detached from
                        // each of them during loading.
                        checkBoxL12.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL13.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL21.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL22.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL23.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL31.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL32.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL33.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL41.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL42.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL43.CheckedChanged -= new System.EventHandler(this.checkBoxLimits_CheckedChanged);

                        
                        //Clear
                        checkBoxL11.Checked = false;
                        // The boxes are cleared first because the checks below only ever set a box
                        // to true, never back to false.
                        checkBoxL12.Checked = false;
                        checkBoxL13.Checked = false;
                        checkBoxL21.Checked = false;
                        checkBoxL22.Checked = false;
                        checkBoxL23.Checked = false;
                        checkBoxL31.Checked = false;
                        checkBoxL32.Checked = false;
                        checkBoxL33.Checked = false;
                        checkBoxL41.Checked = false;
                        checkBoxL42.Checked = false;
                        checkBoxL43.Checked = false;
                        // The unlock flags span two bytes, starting at Limit_Offset.
                        byte firstByte, secondByte;

                        // The first byte feeds the eight checks from 11 to 32.
                        firstByte = buf[hero.Limit_Offset];
                        // The second byte feeds the four checks from 33 to 43.
                        secondByte = buf[hero.Limit_Offset + 1];

                        //Let the checkingbegin :)
                        if (limits.Compare_limit_11(firstByte))
                        {
                            // Each check is independent, so any combination of the eight boxes can
                            // end up ticked.
                            checkBoxL11.Checked = true;
                        }
                        if (limits.Compare_limit_12(firstByte))
                        {
                            checkBoxL12.Checked = true;
                        }
                        if (limits.Compare_limit_13(firstByte))
                        {
                            checkBoxL13.Checked = true;
                        }
                        if (limits.Compare_limit_21(firstByte))
                        {
                            checkBoxL21.Checked = true;
                        }
                        if (limits.Compare_limit_22(firstByte))
                        {
                            checkBoxL22.Checked = true;
                        }
                        if (limits.Compare_limit_23(firstByte))
                        {
                            checkBoxL23.Checked = true;
                        }
                        if (limits.Compare_limit_31(firstByte))
                        {
                            checkBoxL31.Checked = true;
                        }
                        if (limits.Compare_limit_32(firstByte))
                        {
                            checkBoxL32.Checked = true;
                        }
                        // From here on, the checks test the second byte instead of the first.
                        if (limits.Compare_limit_33(secondByte))
                        {
                            checkBoxL33.Checked = true;
                        }
                        if (limits.Compare_limit_41(secondByte))
                        {
                            checkBoxL41.Checked = true;
                        }
                        if (limits.Compare_limit_42(secondByte))
                        {
                            checkBoxL42.Checked = true;
                        }
                        if (limits.Compare_limit_43(secondByte))
                        {
                            checkBoxL43.Checked = true;
                        }
                        //if limit is not found - does not matter
                        //just a remainder what is happening

                        labelbuf.Text = firstByte.ToString("X2") + secondByte.ToString("X2");
                        // Handlers are reattached only after both bytes are shown. The label
                        // before this shows both bytes as hex; for example, 0x0A and 0x01 give
                        // "0A01".
                        checkBoxL11.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL12.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL13.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL21.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL22.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL23.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL31.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL32.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL33.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL41.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL42.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
                        checkBoxL43.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);


                        //Name
                        textBoxName.TextChanged -= new System.EventHandler(this.textBoxName_TextChanged);
                        // The name is an 11-byte field. Buffer.BlockCopy throws if the offset plus
                        // 11 runs past the end of buf.
                        byte[] data = new byte[11];
                        Buffer.BlockCopy(buf, hero.HeroName_Offset, data, 0, 11);
                        // The copied bytes go through HeroNameDecode before being shown as text.
                        textBoxName.Text = HeroNameDecode.Decode(data);
                        textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);

                        //Menu name
                        textBoxMenuName.TextChanged -= new System.EventHandler(this.textBoxMenuName_TextChanged);
                        // The menu name is a separate 10-byte field with its own decoder.
                        byte[] data2 = new byte[10];
                        Buffer.BlockCopy(buf, hero.HeroMenuName_Offset, data2, 0, 10);
                        // The menu name is decoded by HeroMenuNameDecode, separately from the hero
                        // name.
                        textBoxMenuName.Text = HeroMenuNameDecode.Decode(data2);
                        textBoxMenuName.TextChanged += new System.EventHandler(this.textBoxMenuName_TextChanged);


                        // Only one hero matches the control's name, so the loop ends here.
                        break;
                    }
                }                
            }
        }

        /// <summary>
        /// Builds an unsigned number from offsetCount bytes, least significant first: byte j is
        /// shifted left by 8*j. For example, bytes 0x34 0x12 with a count of 2 give 0x34 + 0x1200 =
        /// 0x1234, which is 4660.
        /// </summary>
        private UInt32 GetNum(int offset, int offsetCount)
        {
            // Starts at 0, so a count of 0 returns 0 without reading buf.
            UInt32 result = 0;
            // i advances together with j, so it always equals j.
            int i = 0;
            // offsetCount must stay at most 4. Shifts on a UInt32 use only the low five bits of
            // the count, so a fifth byte would be added unshifted.
            for (int j = 0; j < offsetCount; j++)
            {
                // Reading past the end of buf throws IndexOutOfRangeException.
                byte value = buf[(offset + i)];
                // Masking keeps only the low 8 bits before the cast and shift.
                result += (UInt32)(value & 0xFFL) << (8 * j);

                i += 1;
            }
            // The result fits in UInt32 for counts up to 4.
            return result;
        }

        /// <summary>
        /// Replaces the default _heros with the deserialized tables, or with the sample catalog
        /// that MakeFileSettings saves when there is no settings.xml, builds the hero controls and
        /// fills the shared combo boxes. It runs once from the constructor, before any file is
        /// opened.
        /// </summary>
        private void LoadSettings()
        {
            // Everything after this, including control names and combo contents, follows the order
            // of the lists in the XML.
            _heros =  Util.DeSerializeInXml();
            // With no saved file yet, the sample catalog is built and saved as settings.xml.
            if (_heros == null)
            {
                _heros = new MainSructure();
                MakeFileSettings();
            }

            //UC's party members
            int i = 0;
            // One control is created per hero; the variable is reused on each pass of the loop.
            UserControlHeros uc;
            foreach (Hero hero in _heros._heros)
            {
                // Each hero gets a new control showing its icon.
                uc = new UserControlHeros();
                // Copies the hero's icon onto the control.
                uc.heroIcon = hero.heroIcon;
                // The index string becomes both the control Name and the hero's privateName. The
                // other handlers rely on this to go from control to hero.
                uc.Name = i.ToString();
                // privateName is the value userControlHeros_Click compares with the clicked
                // control's Name.
                hero.privateName = i.ToString();

                // Every hero control uses the same click handler; the handler tells heroes apart
                // by sender.
                uc.Click += new System.EventHandler(this.userControlHeros_Click);

                // Controls are added in hero order, so control i corresponds to _heros._heros[i].
                HeroPanel.Controls.Add(uc);

                //Setting Party Member Zero active
                if (i == 0)
                {
                    // Hero 0 is selected as soon as its control exists. buf is still empty, so the
                    // handler only marks the selection and clears fields, and the weapon list is
                    // filled here instead.
                    userControlHeros_Click(uc, null);

                    //add weapons to combobox
                    foreach (WeaponsStruct weapon in hero._weapons)
                    {
                        // Only hero 0's weapons are listed at startup; opening a file refills the
                        // list for whichever hero is selected.
                        comboBoxWeapons.Items.Add(weapon.Name);
                    }
                }
                // The index advances once per hero, keeping names consecutive from "0".
                i++;
            }

            //armor
            foreach (ArmorStruct armor in _heros._armor)
            {
                // Armor, accessory, character-ID and materia lists are shared, so each is filled
                // once here and never refilled.
                comboBoxArmor.Items.Add(armor.Name);
            }

            //accessory
            foreach (Struct1 ac in _heros._accessory)
            {
                // Fills the shared accessory list.
                comboBoxAccessory.Items.Add(ac.Name);
            }

            //characterid
            foreach (StructCharacterID ci in _heros._CharacterID)
            {
                // Fills the shared character-ID list.
                comboBoxCharacterID.Items.Add(ci.Name);
            }

            //materia
            foreach (MateriaStruct materia in _heros._materia)
            {
                // The materia list is used to display and choose slot contents.
                comboBoxMateria.Items.Add(materia.Name);
            }
        }

        //Get Weaponnumbers that were loaded from xml and display in combobox
        private void comboBoxWeapons_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the chosen weapon's byte into buf for the selected hero, then rebuilds that
            // weapon's slot icons from the materia bytes in buf.
            int h;
            List<Image> icons;
            bool[] rels;

            // Finds the hero currently marked selected.
            foreach (UserControlHeros item in HeroPanel.Controls)
            {
                if (item.selected == true)
                {
                    // The control Name is the hero index assigned in LoadSettings.
                    h = Int32.Parse(item.Name);
                    // Only this hero's own weapon list is searched.
                    foreach (WeaponsStruct we in _heros._heros[h]._weapons)
                    {
                        // Matching uses the combo's text. A cleared combo matches no named weapon,
                        // so nothing is written.
                        if (comboBoxWeapons.Text == we.Name)
                        {
                            // The cast to byte keeps only the low 8 bits of HexValue.
                            buf[_heros._heros[h]._weaponsOffset] = (byte)we.HexValue;

                            // A new icon list is built for each selection.
                            icons = new List<Image>();
                            // One entry per slot of the chosen weapon. For example, a MateriaCount
                            // of 3 reads slots 0, 1 and 2 from MateriaWaponOffset_01 to _03. Empty
                            // or unknown slots add null, which keeps every later slot in its
                            // position.
                            for (int index = 0; index < we.MateriaCount; index++)
                            {
                                // Slot lookup goes through FindMateriasForWeapons.
                                icons.Add(FindMateriasForWeapons(index,h));
                            }

                            // Shows the weapon's description text.
                            WeaponInfoLabel.Text = we.WeaponText;
                            // The four relationship flags are passed in fixed order, 1 to 4.
                            rels = new bool[] { we.Relationship_1, we.Relationship_2, we.Relationship_3, we.Relationship_4 };
                            // The weapon slots are shown in userControlMaterias1.
                            userControlMaterias1.MateriaWeapons(icons, rels);
                            
                            // Stops after the first weapon whose name matches.
                            break;
                        }
                    }
                    // Only the selected hero is handled.
                    break;
                }
            }
        }

        //Get Materianumbers for weapon
        private Image FindMateriasForWeapons (int i, int selectedHero)
        {
            // Slot indices 0 to 7 map to MateriaWaponOffset_01 to _08. The method returns the icon
            // of the first materia whose HexValue equals that byte.
            if (i == 0)
            {
                foreach (MateriaStruct mate in _heros._materia)
                {
                    if (buf[_heros._heros[selectedHero].MateriaWaponOffset_01] == mate.HexValue)
                    {
                        // The first match in table order wins.
                        return mate.icon;
                    }
                }
            }
            else if (i == 1)
            {
                foreach (MateriaStruct mate in _heros._materia)
                {
                    if (buf[_heros._heros[selectedHero].MateriaWaponOffset_02] == mate.HexValue)
                    {
                        return mate.icon;
                    }
                }
            }
            else if (i == 2)
            {
                foreach (MateriaStruct mate in _heros._materia)
                {
                    if (buf[_heros._heros[selectedHero].MateriaWaponOffset_03] == mate.HexValue)
                    {
                        return mate.icon;
                    }
                }
            }
            else if (i == 3)
            {
                foreach (MateriaStruct mate in _heros._materia)
                {
                    if (buf[_heros._heros[selectedHero].MateriaWaponOffset_04] == mate.HexValue)
                    {
                        return mate.icon;
                    }
                }
            }
            else if (i == 4)
            {
                foreach (MateriaStruct mate in _heros._materia)
                {
                    if (buf[_heros._heros[selectedHero].MateriaWaponOffset_05] == mate.HexValue)
                    {
                        return mate.icon;
                    }
                }
            }
            else if (i == 5)
            {
                foreach (MateriaStruct mate in _heros._materia)
                {
                    if (buf[_heros._heros[selectedHero].MateriaWaponOffset_06] == mate.HexValue)
                    {
                        return mate.icon;
                    }
                }
            }
            else if (i == 6)
            {
                foreach (MateriaStruct mate in _heros._materia)
                {
                    if (buf[_heros._heros[selectedHero].MateriaWaponOffset_07] == mate.HexValue)
                    {
                        return mate.icon;
                    }
                }
            }
            else if (i == 7)
            {
                foreach (MateriaStruct mate in _heros._materia)
                {
                    if (buf[_heros._heros[selectedHero].MateriaWaponOffset_08] == mate.HexValue)
                    {
                        return mate.icon;
                    }
                }
            }
            // Returned when the slot byte matches no materia, or when the index is outside 0 to 7.
            return null;
        }        
        //Either materia control's slotClicked event
        private void userControlMaterias_slotClicked(int selectedMateriaNumber, UserControlMaterias ucm)
        {
            // Records which materia control reported the click and deselects the other one, so
            // only one slot is active across the weapon and armor controls.
            currentSelectedControlM = ucm;
            // The two controls are told apart by their Name strings.
            if (ucm.Name == "userControlMaterias1")
            {
                // A click in the first control clears the selection in the second.
                userControlMaterias2.DeSelect();      
            }
            else
            {
                // A click in the second control clears the selection in the first.
                userControlMaterias1.DeSelect();
            }

           

            // Cleared first, so an empty or unknown slot shows no materia.
            comboBoxMateria.SelectedIndex = -1;
            // Finds the currently selected hero.
            foreach (UserControlHeros item in HeroPanel.Controls)
            {
                if (item.selected == true)
                {
                    // The hero index comes from the control Name.
                    int h = Int32.Parse(item.Name);
                    // Slot numbers 0 to 7 select weapon offsets and 8 to 15 select armor offsets.
                    // For example, 10 gives MateriaArmorOffset_03.
                    switch (selectedMateriaNumber)
                    {
                        case 0:
                            //weapon
                            adress = _heros._heros[h].MateriaWaponOffset_01;
                            break;
                        case 1:
                            //weapon
                            adress = _heros._heros[h].MateriaWaponOffset_02;
                            break;
                        case 2:
                            //weapon
                            adress = _heros._heros[h].MateriaWaponOffset_03;
                            break;
                        case 3:
                            //weapon
                            adress = _heros._heros[h].MateriaWaponOffset_04;
                            break;
                        case 4:
                            //weapon
                            adress = _heros._heros[h].MateriaWaponOffset_05;
                            break;
                        case 5:
                            //weapon
                            adress = _heros._heros[h].MateriaWaponOffset_06;
                            break;
                        case 6:
                            //weapon
                            adress = _heros._heros[h].MateriaWaponOffset_07;
                            break;
                        case 7:
                            //Weapon
                            adress = _heros._heros[h].MateriaWaponOffset_08;
                            break;


                        // The armor slots start at number 8.
                        case 8:
                            //Armor
                            adress = _heros._heros[h].MateriaArmorOffset_01;
                            break;
                        case 9:
                            //Armor
                            adress = _heros._heros[h].MateriaArmorOffset_02;
                            break;
                        case 10:
                            //Armor
                            adress = _heros._heros[h].MateriaArmorOffset_03;
                            break;
                        case 11:
                            //Armor
                            adress = _heros._heros[h].MateriaArmorOffset_04;
                            break;
                        case 12:
                            //Armor
                            adress = _heros._heros[h].MateriaArmorOffset_05;
                            break;
                        case 13:
                            //Armor
                            adress = _heros._heros[h].MateriaArmorOffset_06;
                            break;
                        case 14:
                            //Armor
                            adress = _heros._heros[h].MateriaArmorOffset_07;
                            break;
                        case 15:
                            //Armor
                            adress = _heros._heros[h].MateriaArmorOffset_08;
                            break;
                        default:
                            // Any other slot number returns early. adress keeps its previous value
                            // and focus does not move.
                            return;
                    }
                    // Selects the first materia whose HexValue equals the byte at adress.
                    foreach (MateriaStruct mate in _heros._materia)
                    {
                        if (buf[adress] == mate.HexValue)
                        {
                            comboBoxMateria.SelectedItem = mate.Name;
                            // Stops at the first match, unlike the equipment loops, which keep the
                            // last match.
                            break;
                        }
                    }
                    // Only the selected hero is handled.
                    break;
                }
            }

            // Moves focus to the materia list so a replacement can be picked for the slot just
            // clicked.
            comboBoxMateria.Select();
        }

        //Get Armornumbers that were loaded from xml and display in combobox
        private void comboBoxArmor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like the weapon handler, but uses the shared armor table, the armor offset,
            // FindMateriasForArmor and the second materia control.
            int h;
            List<Image> icons;
            bool[] rels;

            // Finds the selected hero.
            foreach (UserControlHeros item in HeroPanel.Controls)
            {
                if (item.selected == true)
                {
                    // The hero index comes from the control Name.
                    h = Int32.Parse(item.Name);
                    // Armor is searched in the shared table, not in a per-hero list.
                    foreach (ArmorStruct armor in _heros._armor)
                    {
                        // Matching uses the combo's text, as for weapons.
                        if (comboBoxArmor.Text == armor.Name)
                        {
                            // Only the low 8 bits of HexValue are stored.
                            buf[_heros._heros[h]._armorOffset] = (byte)armor.HexValue;

                            // The icon list is rebuilt for each selection.
                            icons = new List<Image>();
                            // One icon per armor slot; empty or unknown slots add null to keep
                            // slot positions.
                            for (int index = 0; index < armor.MateriaCount; index++)
                            {
                                // Slot lookup goes through FindMateriasForArmor.
                                icons.Add(FindMateriasForArmor(index, h));
                            }

                            // Shows the armor's description text.
                            ArmorInfoLabel.Text = armor.ArmorText;
                            // The four relationship flags are passed in fixed order, 1 to 4.
                            rels = new bool[] { armor.Relationship_1, armor.Relationship_2, armor.Relationship_3, armor.Relationship_4 };
                            // The armor slots are shown in userControlMaterias2, separate from the
                            // weapon slots.
                            userControlMaterias2.MateriaArmor(icons, rels);

                            // Stops after the first armor whose name matches.
                            break;
                        }
                    }
                    // Only the selected hero is handled.
                    break;
                }
            }
        }
    }
}
