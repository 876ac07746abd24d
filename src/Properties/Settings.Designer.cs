namespace WirelessTransferWin.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DefaultDestFolder {
            get {
                return ((string)(this["DefaultDestFolder"]));
            }
            set {
                this["DefaultDestFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection FolderCollection {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["FolderCollection"]));
            }
            set {
                this["FolderCollection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection UsersAddress {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["UsersAddress"]));
            }
            set {
                this["UsersAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool donotShowIosWnd {
            get {
                return ((bool)(this["donotShowIosWnd"]));
            }
            set {
                this["donotShowIosWnd"] = value;
            }
        }
    }
}
