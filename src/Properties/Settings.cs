using System.Configuration;

namespace VitalPixels.Properties
{
    /// <summary>
    /// The user's settings, saved between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one shared instance so its values can be read and written from
        /// several threads.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        // Mono saves a setting that was not read in this run as empty; reading each keeps it.
        public override void Save()
        {
            foreach (SettingsProperty p in Properties) this[p.Name] = this[p.Name];
            base.Save();
        }

        /// <summary>
        /// The default text is parsed into the property's type and used until the user has a saved
        /// value.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool StartupReopen { get { return (bool)this["StartupReopen"]; } set { this["StartupReopen"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool OpenSampleImage { get { return (bool)this["OpenSampleImage"]; } set { this["OpenSampleImage"] = value; } }

        /// <summary>
        /// Each indexer key must equal its property's name, because the base class finds settings
        /// by property name; this holds for WindowOuput's spelling too.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool WindowOuput { get { return (bool)this["WindowOuput"]; } set { this["WindowOuput"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool WindowPropertygrid { get { return (bool)this["WindowPropertygrid"]; } set { this["WindowPropertygrid"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool WindowMessage { get { return (bool)this["WindowMessage"]; } set { this["WindowMessage"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool WindowSource { get { return (bool)this["WindowSource"]; } set { this["WindowSource"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool MatLabImportFile { get { return (bool)this["MatLabImportFile"]; } set { this["MatLabImportFile"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool StartupUpdate { get { return (bool)this["StartupUpdate"]; } set { this["StartupUpdate"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool WindowPreview { get { return (bool)this["WindowPreview"]; } set { this["WindowPreview"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ImageSplitVertical { get { return (bool)this["ImageSplitVertical"]; } set { this["ImageSplitVertical"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowGrid { get { return (bool)this["ShowGrid"]; } set { this["ShowGrid"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowRulers { get { return (bool)this["ShowRulers"]; } set { this["ShowRulers"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LastFile { get { return (string)this["LastFile"]; } set { this["LastFile"] = value; } }

        /// <summary>
        /// The default is a bare file name, not a full address.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("version.txt")]
        public string UpdateUrl { get { return (string)this["UpdateUrl"]; } set { this["UpdateUrl"] = value; } }

        /// <summary>
        /// Separated by ';', as FCompilerSettings edits them.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("System.dll;System.Drawing.dll")]
        public string CompilerReferences { get { return (string)this["CompilerReferences"]; } set { this["CompilerReferences"] = value; } }
    }
}
