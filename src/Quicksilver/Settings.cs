/*
 * The tables that Util saves to and loads from settings.xml: the heroes with the buffer offsets of
 * each of their fields, and the shared armor, accessory, character-ID and materia catalogs. Every
 * item code is an HInt32, which the XML holds as hex text such as 0x2A.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Quicksilver
{
    public class MainSructure
    {
        public List<Hero> _heros = new List<Hero>();
        public List<ArmorStruct> _armor = new List<ArmorStruct>();
        public List<Struct1> _accessory = new List<Struct1>();
        public List<StructCharacterID> _CharacterID = new List<StructCharacterID>();
        public List<MateriaStruct> _materia = new List<MateriaStruct>();
    }

    /// <summary>
    /// One party member: its names, its own weapon list and where each of its fields lies in the
    /// party file.
    /// </summary>
    public class Hero
    {
        public string heroName;
        public string heroIcon;
        /// <summary>
        /// Set by LoadSettings to the index of the hero's control.
        /// </summary>
        public string privateName;
        public List<WeaponsStruct> _weapons = new List<WeaponsStruct>();

        public int _weaponsOffset;
        public int _armorOffset;
        public int _accessoryOffset;
        public int _CharacterIDOffset;
        public int _ExpOffset;
        public int _ExpnextlevelOffset;
        public int _StrOffset;
        public int _VitOffset;
        public int _MagOffset;
        public int _SpirOffset;
        public int _DextOffset;
        public int _LuckOffset;
        public int _SourcesStrOffset;
        public int _SourcesVitOffset;
        public int _SourcesMagOffset;
        public int _SourcesSpirOffset;
        public int _SourcesDextOffset;
        public int _SourcesLuckOffset;
        public int _HPOffset;
        public int _BaseHPOffset;
        public int _MaxHPOffset;
        public int _MPOffset;
        public int _BaseMPOffset;
        public int _MaxMPOffset;
        public int _KillsOffset;
        public int _Limit11Offset;
        public int _Limit21Offset;
        public int _Limit31Offset;
        public int _LimitlevelOffset;
        public int _LimitBarOffset;
        public int _LevelOffset;
        public int _LevelProgressOffset;
        public int CheckBox_BackRow_Offset;
        public int Fury_and_Sadness_Offset;
        public int Limit_Offset;
        public int HeroName_Offset;
        public int HeroMenuName_Offset;
        public int MateriaWaponOffset_01;
        public int MateriaWaponOffset_02;
        public int MateriaWaponOffset_03;
        public int MateriaWaponOffset_04;
        public int MateriaWaponOffset_05;
        public int MateriaWaponOffset_06;
        public int MateriaWaponOffset_07;
        public int MateriaWaponOffset_08;
        public int MateriaArmorOffset_01;
        public int MateriaArmorOffset_02;
        public int MateriaArmorOffset_03;
        public int MateriaArmorOffset_04;
        public int MateriaArmorOffset_05;
        public int MateriaArmorOffset_06;
        public int MateriaArmorOffset_07;
        public int MateriaArmorOffset_08;
    }

    public class WeaponsStruct
    {
        public string Name;
        public HInt32 HexValue;
        public int MateriaCount;
        public string WeaponText;
        public bool Relationship_1;
        public bool Relationship_2;
        public bool Relationship_3;
        public bool Relationship_4;
    }

    public class ArmorStruct
    {
        public string Name;
        public HInt32 HexValue;
        public int MateriaCount;
        public string ArmorText;
        public bool Relationship_1;
        public bool Relationship_2;
        public bool Relationship_3;
        public bool Relationship_4;
    }

    /// <summary>
    /// An accessory.
    /// </summary>
    public class Struct1
    {
        public string Name;
        public HInt32 HexValue;
        public string AccessoryText;
    }

    public class StructCharacterID
    {
        public string Name;
        public HInt32 HexValue;
    }

    public class MateriaStruct
    {
        public string Name;
        public HInt32 HexValue;
        public string MateriaText;
        /// <summary>
        /// File name of the materia's picture, beside the program.
        /// </summary>
        public string ico;

        private Image _icon;

        /// <summary>
        /// The picture named by ico, loaded on first use; blank when the file is absent.
        /// </summary>
        [XmlIgnore]
        public Image icon
        {
            get
            {
                if (_icon == null)
                {
                    _icon = UserControlMaterias.ImageFromFile(Application.StartupPath + "\\" + ico);
                }
                return _icon;
            }
        }
    }

    /// <summary>
    /// An int that the XML holds as hex text: 42 is written as 0x2A and read back from it.
    /// </summary>
    public struct HInt32 : IXmlSerializable
    {
        private int _value;

        public static implicit operator HInt32(int value)
        {
            return new HInt32 { _value = value };
        }

        public static implicit operator int(HInt32 value)
        {
            return value._value;
        }

        public override string ToString()
        {
            return "0x" + _value.ToString("X");
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            string text = reader.ReadElementContentAsString().Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring(2);
            }
            _value = int.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(ToString());
        }
    }
}
