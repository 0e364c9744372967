using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GTA;

namespace QuickSilver.Galsadex
{
    /// <summary>
    /// Profile for use in INI files. Each profile is a class (you) so you can manage them in your scripts.
    /// </summary>
    public abstract class Profile
    {
        #region --Properties--

        /// <summary>
        /// The character ped that should equip this profile. (Usually Game.Player.Character).
        /// </summary>
        public Ped LocalUser { get; set; }

        /// <summary>
        /// The file path to the profile.
        /// </summary>
        public string Path { get; set; }

        #endregion

        #region --Virtuals Etc.--

        public abstract void SetDefault();

        /// <summary>
        /// Creates a profile specified by a name, and path.
        /// </summary>
        /// <param name="path"></param>
        protected Profile(string path)
        {
            Path = path;
        }

        /// <summary>
        /// Creates a new profile specified by a name, path, and localUser.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="localUser"></param>
        protected Profile(string path, Ped localUser)
            : this(path)
        {
            LocalUser = localUser;
        }

        #endregion

        #region --Read, Write, Init--

        /// <summary>
        /// Reads the profile and sets each property.
        /// </summary>
        public bool Read()
        {
            if (!File.Exists(Path))
                return false;

            var type = GetType();
            var properties = type.GetProperties();
            var config = ScriptSettings.Load(Path);

            foreach (var property in properties)
            {
                var att = TryGetSerializedProperty(property);

                if (att == null) {
                    continue;
                }

                string key, sec;
                Type pType;

                GetInfo(property, att, out key, out sec, out pType);

                try {
                    var value = Convert.ChangeType(config.GetValue(sec, key), pType);
                    property.SetValue(this, value);
                }
                catch {}
            }

            return true;
        }

        /// <summary>
        /// Writes each property of your profile to the specified path.
        /// </summary>
        public void Write()
        {
            var type = GetType();
            var properties = type.GetProperties();
            var config = ScriptSettings.Load(Path);

            foreach (var p in properties)
            {
                SerializableProperty serializedProperty = TryGetSerializedProperty(p);

                if (serializedProperty == null) {
                    continue;
                }

                string key, sec;
                Type pType;

                GetInfo(p, serializedProperty, out key, out sec, out pType);
                
                try {
                    config.SetValue(sec, key, p.GetValue(this));
                }
                catch {}
            }

            config.Save();
        }

        /// <summary>
        /// Initializes the profile with default settings, and writes them at the given path.
        /// </summary>
        public void Init()
        {
            SetDefault();
            Read();
            Write();
        }

        #endregion

        #region --Utils--

        protected static SerializableProperty TryGetSerializedProperty(PropertyInfo property)
        {
            object[] atts = property.GetCustomAttributes(typeof(SerializableProperty), false);

            if (atts.Length == 0) {
                return null;
            }

            SerializableProperty serial;

            if ((serial = atts[0] as SerializableProperty) == null) {
                return null;
            }

            if (string.IsNullOrEmpty(serial.Section)) {
                return null;
            }

            return serial;
        }

        private static void GetInfo(PropertyInfo property, SerializableProperty att, out string key, out string section, out Type pType)
        {
            key = string.IsNullOrEmpty(att.OverrideKey) ? GetNameKey(property.Name, "_", true) : att.OverrideKey;
            section = att.Section;
            pType = property.PropertyType;
        }

        protected static string GetNameKey(string propertyName, string seperator, bool toLower)
        {
            var s = string.Concat(propertyName
                .Select((x, i) => (i > 0 && char.IsUpper(x)) ? seperator + x : x + ""));

            return toLower ? s.ToLower() : s;
        }

        #endregion
    }

    /// <summary>
    /// A property that can be used with INI Profiles.
    /// </summary>
    public class SerializableProperty : Attribute
    {
        /// <summary>
        /// Section that this property should go into.
        /// </summary>
        public string Section { get; }

        /// <summary>
        /// Short Description for the INI. Please keep it on one-line to avoid any errors.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// If the property name is different then the key in the INI, you can set the key here.
        /// </summary>
        public string OverrideKey { get; set; }

        public SerializableProperty(string section)
        {
            Section = section;
        }

        public SerializableProperty(string section, string description)
            : this(section)
        {
            Description = description;
        }
    }
}
