/*
 * Test harness for the party editor: it prepares settings.xml, creates and shows Form1, and drives
 * it as a user would, reaching the form's fields by reflection. Open loads a file into the form's
 * fields without the file dialog, Click raises a control's protected OnClick, and Save clicks the
 * save button and reads the file back. Catalog and PartyFile form a matching pair, a hero layout
 * and bytes laid out to it, so tests can check which offsets are read and written. Fields are
 * looked up by name, so renaming a field in Form1 breaks the driver only when a test runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Quicksilver.Tests
{
    /// <summary>
    /// Starts Form1 as Program does and drives it as a person would. Only the file dialog is
    /// stepped over: Open puts the file's bytes and path where buttonOpenFile_Click puts them.
    /// </summary>
    sealed class EditorDriver : IDisposable
    {
        /// <summary>
        /// Placed beside the executable, where the form looks for its settings; Dispose deletes it
        /// after each test.
        /// </summary>
        public static readonly string SettingsPath = Application.StartupPath + "\\settings.xml";

        public readonly Form1 Form;
        public string FilePath;

        /// <summary>
        /// With no catalog the sample one is made (no settings.xml); otherwise catalog is saved as
        /// settings.xml first, so LoadSettings reads it.
        /// </summary>
        public EditorDriver(MainSructure catalog = null)
        {
            // Deleting first keeps a settings file left by an earlier test from being read.
            File.Delete(SettingsPath);
            if (catalog != null)
            {
                Util.SerializeToXml(catalog);
            }
            // The form is created only after settings.xml exists or is removed, so it loads the
            // intended catalog.
            Form = new Form1();
            Form.Show();
        }

        public T Get<T>(string name)
        {
            // Finds instance fields whether public or not; a misspelled name makes GetField return
            // null and this line throw.
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public byte[] Buf { get { return Get<byte[]>("buf"); } }

        public void Open(byte[] bytes)
        {
            // A fresh temporary file per Open; Dispose deletes it.
            FilePath = Path.GetTempFileName();
            File.WriteAllBytes(FilePath, bytes);
            Set("filename", FilePath);
            // buf is read back from disk, so the form holds its own array, separate from the
            // caller's bytes.
            Set("buf", File.ReadAllBytes(FilePath));
            Get<Button>("buttonSave").Enabled = true;
            // Clicks the hero already selected, so its click handler runs again against the newly
            // set buf.
            foreach (UserControlHeros hero in Get<FlowLayoutPanel>("HeroPanel").Controls)
            {
                if (hero.selected)
                {
                    Click(hero);
                }
            }
            Get<GroupBox>("groupBox2").Enabled = true;
            Get<GroupBox>("groupBox1").Enabled = true;
            Get<Panel>("panel1").Enabled = true;
        }

        public byte[] Save()
        {
            // PerformClick has an effect only on an enabled button, which Open ensures; the saved
            // bytes are then read back from FilePath.
            Get<Button>("buttonSave").PerformClick();
            return File.ReadAllBytes(FilePath);
        }

        public void SelectHero(int index)
        {
            // The index follows the order of the heroes in HeroPanel.
            Click(Get<FlowLayoutPanel>("HeroPanel").Controls[index]);
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            // OnClick is protected, so it is looked up with NonPublic on the control's runtime
            // type; a base class's protected method is found this way.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        void Set(string name, object value)
        {
            // Unlike Get, only non-public fields are searched here.
            typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, value);
        }

        public void Dispose()
        {
            // The form, the temporary file and settings.xml are all removed, so the next driver
            // starts clean.
            Form.Dispose();
            if (FilePath != null)
            {
                File.Delete(FilePath);
            }
            File.Delete(SettingsPath);
        }

        /// <summary>
        /// Two heroes with every field at its own offset: hero h's fields start at 150 * h.
        /// </summary>
        public static MainSructure Catalog()
        {
            MainSructure catalog = new MainSructure();
            for (int h = 0; h < 2; h++)
            {
                // Hero 1's fields start at 150; the last materia slot ends at b + 143, so each
                // hero's block fits in its 150 bytes.
                int b = 150 * h;
                Hero hero = new Hero
                {
                    heroName = "Hero " + h, heroIcon = "hero" + h + ".png",
                    _weaponsOffset = b + 1, _armorOffset = b + 2, _accessoryOffset = b + 3, _CharacterIDOffset = b + 4,
                    _ExpOffset = b + 8, _ExpnextlevelOffset = b + 12,
                    _StrOffset = b + 16, _VitOffset = b + 17, _MagOffset = b + 18, _SpirOffset = b + 19, _DextOffset = b + 20, _LuckOffset = b + 21,
                    _SourcesStrOffset = b + 22, _SourcesVitOffset = b + 23, _SourcesMagOffset = b + 24,
                    _SourcesSpirOffset = b + 25, _SourcesDextOffset = b + 26, _SourcesLuckOffset = b + 27,
                    _HPOffset = b + 28, _BaseHPOffset = b + 30, _MaxHPOffset = b + 32, _MPOffset = b + 34, _BaseMPOffset = b + 36, _MaxMPOffset = b + 38,
                    _KillsOffset = b + 40, _Limit11Offset = b + 42, _Limit21Offset = b + 44, _Limit31Offset = b + 46,
                    _LimitlevelOffset = b + 48, _LimitBarOffset = b + 49, _LevelOffset = b + 50, _LevelProgressOffset = b + 51,
                    CheckBox_BackRow_Offset = b + 52, Fury_and_Sadness_Offset = b + 53, Limit_Offset = b + 54,
                    HeroName_Offset = b + 56, HeroMenuName_Offset = b + 67,
                    MateriaWaponOffset_01 = b + 80, MateriaWaponOffset_02 = b + 84, MateriaWaponOffset_03 = b + 88, MateriaWaponOffset_04 = b + 92,
                    MateriaWaponOffset_05 = b + 96, MateriaWaponOffset_06 = b + 100, MateriaWaponOffset_07 = b + 104, MateriaWaponOffset_08 = b + 108,
                    MateriaArmorOffset_01 = b + 112, MateriaArmorOffset_02 = b + 116, MateriaArmorOffset_03 = b + 120, MateriaArmorOffset_04 = b + 124,
                    MateriaArmorOffset_05 = b + 128, MateriaArmorOffset_06 = b + 132, MateriaArmorOffset_07 = b + 136, MateriaArmorOffset_08 = b + 140,
                };
                // Three weapons per hero with HexValue 0 to 2; only the second has Relationship_1
                // set.
                for (int i = 0; i < 3; i++)
                {
                    hero._weapons.Add(new WeaponsStruct { Name = "Sword " + h + i, HexValue = i, MateriaCount = 2 + i, WeaponText = "Weapon text " + i, Relationship_1 = i == 1 });
                }
                catalog._heros.Add(hero);
            }
            // Armor, accessories, characters and materia are shared by all heroes, three of each.
            for (int i = 0; i < 3; i++)
            {
                catalog._armor.Add(new ArmorStruct { Name = "Armor " + i, HexValue = 0x10 + i, MateriaCount = 4, ArmorText = "Armor text " + i, Relationship_2 = true });
                catalog._accessory.Add(new Struct1 { Name = "Ring " + i, HexValue = 0x20 + i, AccessoryText = "Ring text " + i });
                catalog._CharacterID.Add(new StructCharacterID { Name = "Character " + i, HexValue = 0x30 + i });
                catalog._materia.Add(new MateriaStruct { Name = "Materia " + i, HexValue = i, MateriaText = "Materia text " + i, ico = "m" + i + ".png" });
            }
            return catalog;
        }

        /// <summary>
        /// A party file for Catalog(): hero 0 holds weapon 1, armor 0x11, ring 0x22, character
        /// 0x31, Exp 123456, Strength 50, HP 1234, back row, Fury, limits 0x0105, the name
        /// "Cloud", the menu name "Cl", materia 1 with AP 0x001234 in weapon slot 1 and every
        /// other slot empty.
        /// </summary>
        public static byte[] PartyFile()
        {
            // 300 bytes hold two 150-byte hero blocks; only hero 0's are filled, so hero 1's bytes
            // stay zero.
            byte[] file = new byte[300];
            // A 0xFF first byte marks each of hero 0's sixteen four-byte materia slots, 80 to 143,
            // as empty.
            for (int i = 80; i < 144; i += 4)
            {
                file[i] = 0xFF;
            }
            // Offsets 1 to 4 are hero 0's weapon, armor, accessory and character ID fields in
            // Catalog.
            file[1] = 1; file[2] = 0x11; file[3] = 0x22; file[4] = 0x31;
            // Exp 123456 is 0x01E240, stored little-endian as 0x40, 0xE2, 0x01.
            file[8] = 0x40; file[9] = 0xE2; file[10] = 0x01;
            file[16] = 50;
            // HP 1234 is 0x04D2, stored little-endian.
            file[28] = 0xD2; file[29] = 0x04;
            file[52] = 0xFE; file[53] = 0x20;
            // The limits 0x0105 are stored little-endian at offsets 54 and 55.
            file[54] = 0x05; file[55] = 0x01;
            // "Cloud": each character code less 0x20, then 0xFF to the end of the field.
            new byte[] { 0x23, 0x4C, 0x4F, 0x55, 0x44, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x23, 0x4C, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }.CopyTo(file, 56);
            // Weapon slot 1 holds materia 1 and then its AP 0x001234, little-endian in the next
            // three bytes.
            file[80] = 1; file[81] = 0x34; file[82] = 0x12;
            return file;
        }
    }
}
