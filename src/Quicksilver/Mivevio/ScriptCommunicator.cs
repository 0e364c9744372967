using System;
using System.Collections;
using System.Collections.Generic;

namespace QuickSilver.Mivevio
{
    /// <summary>
    /// The link to the shared mod menu, a separate mod that lists the mods registered with it and
    /// opens the one chosen. All scripts run in one process, so the link lives in the process's
    /// AppDomain data, where the mod menu reads it without a reference to this assembly:
    /// "ScriptCommunicator" holds the list of registered names, each name a Hashtable with its
    /// "Title", "Description", "Triggered" (the mod menu chose it) and "Blocked" (true while that
    /// script's own menu is open). The mod menu stays shut while any registered name is blocked.
    /// </summary>
    public class ScriptCommunicator
    {
        public const string RegistryKey = "ScriptCommunicator";

        private readonly string _name;

        public ScriptCommunicator(string name)
        {
            _name = name;
        }

        public void Init(string title, string description)
        {
            var domain = AppDomain.CurrentDomain;
            var names = domain.GetData(RegistryKey) as List<string>;
            if (names == null)
                domain.SetData(RegistryKey, names = new List<string>());
            if (!names.Contains(_name))
                names.Add(_name);
            domain.SetData(_name, new Hashtable { { "Title", title }, { "Description", description }, { "Triggered", false }, { "Blocked", false } });
        }

        public bool IsEventTriggered()
        {
            var state = AppDomain.CurrentDomain.GetData(_name) as Hashtable;
            return state != null && (bool) state["Triggered"];
        }

        public void ResetEvent()
        {
            SetState("Triggered", false);
        }

        public void BlockScriptCommunicatorModMenu()
        {
            SetState("Blocked", true);
        }

        public void UnblockScriptCommunicatorModMenu()
        {
            SetState("Blocked", false);
        }

        private void SetState(string key, bool value)
        {
            var state = AppDomain.CurrentDomain.GetData(_name) as Hashtable;
            if (state != null)
                state[key] = value;
        }
    }
}
