using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using GTA;
using QuickSilver.Mivevio;

namespace QuickSilver.Galsadex
{
    /// <summary>
    /// Quicksilver's profile manager.
    /// </summary>
    public class QuickSilverProfile : Profile
    {
        public delegate void OnProfileActivated(object sender, EventArgs e, Profile newProfile);
        public static OnProfileActivated ProfileActivated;

        #region --Properties--

        /// <summary>
        /// We going fast?
        /// </summary>
        [SerializableProperty("Settings", "If true quicksilver will create a sonic boom once he breaches the sound barrier.")]
        public bool UseSonicBoom { get; set; }

        /// <summary>
        /// Multiple speed with this.
        /// </summary>
        [SerializableProperty("Settings", "The greater the value, the faster quicksilver will run.")]
        public float SpeedMultiplier { get; set; }

        /// <summary>
        /// Too slow?
        /// </summary>
        [SerializableProperty("Settings", "The amount of time that will pass for quicksilver, per second, while he is in slow motion. 0 - 1")]
        public float MinimumTimescale { get; set; }

        /// <summary>
        /// This fixes issues with recording
        /// </summary>
        [SerializableProperty("Settings", "If true the minimum timescale will be forced to 0.05 (5%) while recording.")]
        public bool FixTimeForRecording { get; set; }

        /// <summary>
        /// Changing weapons & damage type.
        /// </summary>
        [SerializableProperty("Settings", "Requires game version 1290. This will override bullet speed and damage type to be more realistic.")]
        public bool CanOverrideWeaponInfo { get; set; }

        /// <summary>
        /// The player model.
        /// </summary>
        [SerializableProperty("Settings", "The player model.")]
        public string Skin { get; set; }

        /// <summary>
        /// Controller settings.
        /// </summary>
        [SerializableProperty("Controller Settings", "Increase/decrease this to increase/decrease camera sensitivity for controllers.")]
        public float ControllerCameraSensitivity { get; set; }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="path"></param>
        public QuickSilverProfile(string path) : base(path)
        {
            
        }

        /// <summary>
        /// Default profile 
        /// </summary>
        public override void SetDefault()
        {
            UseSonicBoom = true;
            SpeedMultiplier = 1f;
            MinimumTimescale = 0.02f;
            ControllerCameraSensitivity = 1f;
        }

        internal UiMenu AddToMenu(UiMenu menu, MenuPool pool)
        {
            string filename = global::System.IO.Path.GetFileNameWithoutExtension(Path);
            filename = GetNameKey(filename, " ", false);
            var profileMenu = new UiMenu(filename);
            var properties = GetType().GetProperties();
            var sections = new List<Tuple<string, List<System.Reflection.PropertyInfo>>>();
            foreach (var property in properties) {
                var att = TryGetSerializedProperty(property);

                if (att == null) {
                    continue;
                }

                var t = sections.Find(x => x.Item1 == att.Section);
                if (t == null)
                    sections.Add(new Tuple<string, List<System.Reflection.PropertyInfo>>(att.Section, new List<System.Reflection.PropertyInfo>() { property }));
                else
                    t.Item2.Add(property);
            }

            foreach (var section_prop in sections) {

                var section = section_prop.Item1;
                var propList = section_prop.Item2;

                var sectionName = GetNameKey(section, " ", false);
                var sectionMenu = new UiMenu(sectionName);

                foreach (var property in propList) {

                    var pType = property.PropertyType;
                    var pName = GetNameKey(property.Name, " ", false);
                    UIMenuItem item = null;
                    ItemLeftRightEvent leftRightEvent = null;
                    ItemSelectEvent selectEvent = null;

                    if (pType == typeof(int)) {
                        item = new UIMenuNumberValueItem(pName, (int)property.GetValue(this));
                        leftRightEvent = (sender, selectedItem, index, left) => {
                            if (!(selectedItem == item))
                                return;

                            int v = (int)property.GetValue(this);
                            if (left) v -= 1; else v += 1;
                            property.SetValue(this, v);
                            item.Value = "< " + v + " >";
                        };
                        selectEvent = (sender, selectedItem, index) => {
                            if (!(selectedItem == item))
                                return;

                            var input = Game.GetUserInput(property.GetValue(this).ToString(), 999);
                            if (string.IsNullOrEmpty(input))
                                return;

                            int value;
                            if (!int.TryParse(input, out value))
                                return;

                            property.SetValue(this, value);
                            item.Value = "< " + value + " >";
                            Script.Wait(100);
                        };
                    }
                    else if (pType == typeof(float)) {
                        item = new UIMenuNumberValueItem(pName, (float)property.GetValue(this));
                        leftRightEvent = (sender, selectedItem, index, left) => {
                            if (!(selectedItem == item))
                                return;

                            float v = (float)property.GetValue(this);
                            if (left) v -= 1; else v += 1;
                            property.SetValue(this, v);
                            item.Value = "< " + v + " >";
                        };
                        selectEvent = (sender, selectedItem, index) => {
                            if (!(selectedItem == item))
                                return;

                            var input = Game.GetUserInput(property.GetValue(this).ToString(), 999);
                            if (string.IsNullOrEmpty(input))
                                return;

                            float value;
                            if (!float.TryParse(input, out value))
                                return;

                            property.SetValue(this, value);
                            item.Value = "< " + value + " >";
                            Script.Wait(100);
                        };
                    }
                    else if (pType == typeof(string)) {
                        item = new UIMenuItem(pName, "\"" + (string)property.GetValue(this) + "\"");
                        selectEvent = (sender, selectedItem, index) => {
                            if (!(selectedItem == item))
                                return;

                            var input = Game.GetUserInput(Convert.ToString(property.GetValue(this)), 999);
                            if (string.IsNullOrEmpty(input))
                                return;

                            property.SetValue(this, input);
                            item.Value = "\"" + input + "\"";
                        };
                    }
                    else if (pType == typeof(bool)) {
                        item = new UIMenuItem(pName, (bool)property.GetValue(this));
                        selectEvent = (sender, selectedItem, index) => {
                            if (!(selectedItem == item))
                                return;

                            var input = (bool)property.GetValue(this);
                            property.SetValue(this, !input);
                            item.Value = !input;
                        };
                    }
                    else if (pType.IsEnum)
                    {
                        item = new UIMenuNumberValueItem(pName, (Enum)property.GetValue(this));
                        leftRightEvent = (sender, selectedItem, index, left) => {
                            if (!(selectedItem == item))
                                return;

                            var currentValue = (Enum)property.GetValue(this);
                            var array = Enum.GetValues(pType);
                            int currentIndex = 0;
                            foreach (var f in array) {
                                if (f != null && f.Equals(currentValue))
                                    break;
                                currentIndex++;
                            }

                            if (left) {
                                currentIndex -= 1;
                                if (currentIndex < 0)
                                    currentIndex = array.Length - 1;
                            }
                            else {
                                currentIndex = (currentIndex + 1) % array.Length;
                            }

                            var v = array.GetValue(currentIndex);

                            property.SetValue(this, v);

                            item.Value = "< " + v + " >";
                        };
                    }

                    if (item == null)
                        continue;

                    var serialProp = TryGetSerializedProperty(property);
                    item.Description = serialProp.Description;
                    sectionMenu.OnItemLeftRight += leftRightEvent;
                    sectionMenu.OnItemSelect += selectEvent;

                    sectionMenu.AddMenuItem(item);
                }

                pool.AddSubMenu(sectionMenu, profileMenu, sectionName, true);
                sectionMenu.CalculateMenuPositioning();
            }

            pool.AddSubMenu(profileMenu, menu, filename, true);

            var activatePowersButton = new UIMenuItem("Activate Powers No Suit", null, "Activate your abilities without using the suit.");
            var activatePowersButton2 = new UIMenuItem("Activate Powers + Equip Suit", null, "Activate your powers and equip your suit.");
            var saveButton = new UIMenuItem("Save Settings", null, "Save these settings to " + global::System.IO.Path.GetFileName(Path));

            profileMenu.AddMenuItem(activatePowersButton);
            profileMenu.AddMenuItem(activatePowersButton2);
            profileMenu.AddMenuItem(saveButton);

            profileMenu.OnItemSelect += (sender, item, index) => {
                if (item == activatePowersButton) {
                    LocalUser = Game.Player.Character;
                    ProfileActivated(this, null, this);
                }
                else if (item == activatePowersButton2) {
                    if (!string.IsNullOrEmpty(Skin))
                        Game.Player.ChangeModel(Skin);
                    LocalUser = Game.Player.Character;
                    ProfileActivated(this, null, this);
                }

                if (item == saveButton) {
                    Write();
                    UI.Notify("Settings saved!");
                }
            };

            profileMenu.CalculateMenuPositioning();

            return profileMenu;
        }
    }
}
