namespace WirelessTransferWin.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource1 {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("WirelessTransferWin.Resources.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        internal static string String6 {
            get {
                return ResourceManager.GetString("String6", resourceCulture);
            }
        }

        internal static string String7 {
            get {
                return ResourceManager.GetString("String7", resourceCulture);
            }
        }

        internal static string String8 {
            get {
                return ResourceManager.GetString("String8", resourceCulture);
            }
        }

        internal static string String9 {
            get {
                return ResourceManager.GetString("String9", resourceCulture);
            }
        }

        internal static string String10 {
            get {
                return ResourceManager.GetString("String10", resourceCulture);
            }
        }

        internal static string String11 {
            get {
                return ResourceManager.GetString("String11", resourceCulture);
            }
        }

        internal static string String12 {
            get {
                return ResourceManager.GetString("String12", resourceCulture);
            }
        }

        internal static string String13 {
            get {
                return ResourceManager.GetString("String13", resourceCulture);
            }
        }

        internal static string String14 {
            get {
                return ResourceManager.GetString("String14", resourceCulture);
            }
        }

        internal static string String15 {
            get {
                return ResourceManager.GetString("String15", resourceCulture);
            }
        }

        internal static string String16 {
            get {
                return ResourceManager.GetString("String16", resourceCulture);
            }
        }

        internal static string String17 {
            get {
                return ResourceManager.GetString("String17", resourceCulture);
            }
        }

        internal static string String18 {
            get {
                return ResourceManager.GetString("String18", resourceCulture);
            }
        }
    }
}
