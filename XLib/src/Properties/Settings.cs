/*
 * Exposes the program's per-user options as typed properties over the string-keyed store of
 * ApplicationSettingsBase. One shared instance, reached through Default, is wrapped by
 * Synchronized, so callers on different threads share one thread-safe object. Each property reads
 * and writes the store under a key equal to its own name. The attributes mark each property
 * user-scoped and give its default as text, which the framework converts to the property's type
 * when no saved value exists. Assignments stay in memory until Save on the base class is called.
 */
namespace XLib.Properties
{
    using System.Configuration;

    /// <summary>
    /// The program's user settings, kept by the settings provider of the framework; the
    /// defaults lie inside the ranges that SettingsBox accepts.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once when the class is first used; every caller gets the thread-safe wrapper
        /// that Synchronized returns, not the unwrapped instance.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Every read returns the same object, so a value set through Default is seen by all other
        /// code that reads through Default.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// UserScopedSetting makes the value per user and writable at run time; the default text
        /// False is parsed into the bool when no saved value exists.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool AutoPlayIt
        {
            // The indexer key must match a declared setting name, and an unknown key throws
            // SettingsPropertyNotFoundException; the cast expects the stored object to already be
            // a bool.
            get { return (bool)this["AutoPlayIt"]; }
            // Assigning through the indexer raises the base class's change events and marks the
            // value to be written on the next Save.
            set { this["AutoPlayIt"] = value; }
        }

        /// <summary>
        /// Integer defaults such as 17 are kept as text in the attribute and converted to int when
        /// first needed.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("17")]
        public int DeviceID
        {
            get { return (int)this["DeviceID"]; }
            set { this["DeviceID"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DoubleClickOnRowHeader
        {
            get { return (bool)this["DoubleClickOnRowHeader"]; }
            set { this["DoubleClickOnRowHeader"] = value; }
        }

        /// <summary>
        /// Unlike the numeric settings, this one keeps its value as text, so any string can be
        /// stored and the code that reads it has to interpret it.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Office2007Blue")]
        public string GlobalPaletteMode
        {
            get { return (string)this["GlobalPaletteMode"]; }
            set { this["GlobalPaletteMode"] = value; }
        }

        /// <summary>
        /// KbdPatchRxTxChannel, PadPatchRxTxChannel and PerformanceControlChannel default to 1, 10
        /// and 16. Nothing in this class checks that later assigned values stay within any range,
        /// so a number is stored exactly as given.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int KbdPatchRxTxChannel
        {
            get { return (int)this["KbdPatchRxTxChannel"]; }
            set { this["KbdPatchRxTxChannel"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool MonitorIsOn
        {
            get { return (bool)this["MonitorIsOn"]; }
            set { this["MonitorIsOn"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int PadPatchRxTxChannel
        {
            get { return (int)this["PadPatchRxTxChannel"]; }
            set { this["PadPatchRxTxChannel"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("16")]
        public int PerformanceControlChannel
        {
            get { return (int)this["PerformanceControlChannel"]; }
            set { this["PerformanceControlChannel"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool PerformanceControlChannelSwitch
        {
            get { return (bool)this["PerformanceControlChannelSwitch"]; }
            set { this["PerformanceControlChannelSwitch"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ResetSysExBuffers
        {
            get { return (bool)this["ResetSysExBuffers"]; }
            set { this["ResetSysExBuffers"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("20")]
        public int SysExTime
        {
            get { return (int)this["SysExTime"]; }
            set { this["SysExTime"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool WelsalioShell
        {
            get { return (bool)this["WelsalioShell"]; }
            set { this["WelsalioShell"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool XLibShell
        {
            get { return (bool)this["XLibShell"]; }
            set { this["XLibShell"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool filterControlChange
        {
            get { return (bool)this["filterControlChange"]; }
            set { this["filterControlChange"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool filterInput
        {
            get { return (bool)this["filterInput"]; }
            set { this["filterInput"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool filterKeyPressure
        {
            get { return (bool)this["filterKeyPressure"]; }
            set { this["filterKeyPressure"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool filterNoteOnOff
        {
            get { return (bool)this["filterNoteOnOff"]; }
            set { this["filterNoteOnOff"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool filterOutput
        {
            get { return (bool)this["filterOutput"]; }
            set { this["filterOutput"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool filterPitchBend
        {
            get { return (bool)this["filterPitchBend"]; }
            set { this["filterPitchBend"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool filterProgrammeChange
        {
            get { return (bool)this["filterProgrammeChange"]; }
            set { this["filterProgrammeChange"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool filterSysEx
        {
            get { return (bool)this["filterSysEx"]; }
            set { this["filterSysEx"] = value; }
        }

        /// <summary>
        /// formatSysEx is a plain int with default 0 rather than an enum, so the meaning of each
        /// number is left to the code that reads it.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int formatSysEx
        {
            get { return (int)this["formatSysEx"]; }
            set { this["formatSysEx"] = value; }
        }

        /// <summary>
        /// midiInput and midiOutput default to the literal text None, which is an ordinary string
        /// value and not a null reference.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("None")]
        public string midiInput
        {
            get { return (string)this["midiInput"]; }
            set { this["midiInput"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("None")]
        public string midiOutput
        {
            get { return (string)this["midiOutput"]; }
            set { this["midiOutput"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool restoreOpenCB
        {
            get { return (bool)this["restoreOpenCB"]; }
            set { this["restoreOpenCB"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string openLibraries
        {
            get { return (string)this["openLibraries"]; }
            set { this["openLibraries"] = value; }
        }
    }
}
