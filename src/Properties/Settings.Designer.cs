namespace ElviRel.Properties {
    
    
    /// <summary>
    /// The program's settings. TMSCONN is the connection string of TRIPHISTORYTableAdapter: App.config's
    /// connectionStrings entry "ElviRel.Properties.Settings.TMSCONN", or (Mono reads no connection
    /// strings into settings) its default, the same.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1;Initial Catalog=ELVIREL;User ID=sa;Password=Elvi#2026")]
        public string TMSCONN {
            get {
                return ((string)(this["TMSCONN"]));
            }
        }
    }
}
