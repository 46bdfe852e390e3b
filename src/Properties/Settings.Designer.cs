namespace ZaldeNor._01.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ru")]
        public string Language_set
        {
            get
            {
                return ((string)(this["Language_set"]));
            }
            set
            {
                this["Language_set"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string COM_set
        {
            get
            {
                return ((string)(this["COM_set"]));
            }
            set
            {
                this["COM_set"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("bara")]
        public string UnitsP_set
        {
            get
            {
                return ((string)(this["UnitsP_set"]));
            }
            set
            {
                this["UnitsP_set"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C")]
        public string UnitsT_set
        {
            get
            {
                return ((string)(this["UnitsT_set"]));
            }
            set
            {
                this["UnitsT_set"] = value;
            }
        }
    }
}
