namespace com.mivenia.telvoBex.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.13.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://services.example/miveniaDebugService/DebugService.asmx")]
        public string telvoBex_debugservice_MiveniaDebugService {
            get {
                return ((string)(this["telvoBex_debugservice_MiveniaDebugService"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Informationen")]
        public string Diagnoselevel {
            get {
                return ((string)(this["Diagnoselevel"]));
            }
            set {
                this["Diagnoselevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string InitialLocation {
            get {
                return ((string)(this["InitialLocation"]));
            }
            set {
                this["InitialLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool InitMaximized {
            get {
                return ((bool)(this["InitMaximized"]));
            }
            set {
                this["InitMaximized"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DeleteLogfilesAtStart {
            get {
                return ((bool)(this["DeleteLogfilesAtStart"]));
            }
            set {
                this["DeleteLogfilesAtStart"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MultiUserUpdate {
            get {
                return ((bool)(this["MultiUserUpdate"]));
            }
            set {
                this["MultiUserUpdate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HighlightChanges {
            get {
                return ((bool)(this["HighlightChanges"]));
            }
            set {
                this["HighlightChanges"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HighlightProtection {
            get {
                return ((bool)(this["HighlightProtection"]));
            }
            set {
                this["HighlightProtection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LizenzUserVorname {
            get {
                return ((string)(this["LizenzUserVorname"]));
            }
            set {
                this["LizenzUserVorname"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LizenzUserName {
            get {
                return ((string)(this["LizenzUserName"]));
            }
            set {
                this["LizenzUserName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LizenzUserKundenummer {
            get {
                return ((string)(this["LizenzUserKundenummer"]));
            }
            set {
                this["LizenzUserKundenummer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LizenzUserLizenz {
            get {
                return ((string)(this["LizenzUserLizenz"]));
            }
            set {
                this["LizenzUserLizenz"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LizenzEdition {
            get {
                return ((string)(this["LizenzEdition"]));
            }
            set {
                this["LizenzEdition"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RootPath {
            get {
                return ((string)(this["RootPath"]));
            }
            set {
                this["RootPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExcludedPaths {
            get {
                return ((string)(this["ExcludedPaths"]));
            }
            set {
                this["ExcludedPaths"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://services.example/minoVan/minoVan.asmx")]
        public string telvoBex_com_mivenia_thesaurus_minoVan {
            get {
                return ((string)(this["telvoBex_com_mivenia_thesaurus_minoVan"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point AdressbuchLocation {
            get {
                return ((global::System.Drawing.Point)(this["AdressbuchLocation"]));
            }
            set {
                this["AdressbuchLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("429, 348")]
        public global::System.Drawing.Size AdressbuchSize {
            get {
                return ((global::System.Drawing.Size)(this["AdressbuchSize"]));
            }
            set {
                this["AdressbuchSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point BegriffslisteLocation {
            get {
                return ((global::System.Drawing.Point)(this["BegriffslisteLocation"]));
            }
            set {
                this["BegriffslisteLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("319, 233")]
        public global::System.Drawing.Size BegriffslisteSize {
            get {
                return ((global::System.Drawing.Size)(this["BegriffslisteSize"]));
            }
            set {
                this["BegriffslisteSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FTPAdressbuchLocation {
            get {
                return ((global::System.Drawing.Point)(this["FTPAdressbuchLocation"]));
            }
            set {
                this["FTPAdressbuchLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("429, 348")]
        public global::System.Drawing.Size FTPAdressbuchSize {
            get {
                return ((global::System.Drawing.Size)(this["FTPAdressbuchSize"]));
            }
            set {
                this["FTPAdressbuchSize"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://services.example/lorneRa/lorneRa.asmx")]
        public string telvoBex_queryservice_LorneRa {
            get {
                return ((string)(this["telvoBex_queryservice_LorneRa"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float TippZoomFactor {
            get {
                return ((float)(this["TippZoomFactor"]));
            }
            set {
                this["TippZoomFactor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TippLocation {
            get {
                return ((string)(this["TippLocation"]));
            }
            set {
                this["TippLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TippIndex {
            get {
                return ((int)(this["TippIndex"]));
            }
            set {
                this["TippIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoShowTipps {
            get {
                return ((bool)(this["AutoShowTipps"]));
            }
            set {
                this["AutoShowTipps"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NavigationsbaumAutomatischEinklappen {
            get {
                return ((bool)(this["NavigationsbaumAutomatischEinklappen"]));
            }
            set {
                this["NavigationsbaumAutomatischEinklappen"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FilterUsers {
            get {
                return ((bool)(this["FilterUsers"]));
            }
            set {
                this["FilterUsers"] = value;
            }
        }
    }
}
