namespace DORBETRA.Elrerio.Language {
    using System.Diagnostics;
    using System.Resources;
    using System.Globalization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    
    
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCodeAttribute()]
    [CompilerGeneratedAttribute()]
    public class LngGeneral {
        
        private static ResourceManager resourceMan;
        
        private static CultureInfo resourceCulture;
        
        internal LngGeneral() {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("DORBETRA.Elrerio.Language.LngGeneral", typeof(LngGeneral).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AppCopyright {
            get {
                return ResourceManager.GetString("AppCopyright", resourceCulture);
            }
        }
        
        public static string AppVersion {
            get {
                return ResourceManager.GetString("AppVersion", resourceCulture);
            }
        }
        
        public static string BtnLogin {
            get {
                return ResourceManager.GetString("BtnLogin", resourceCulture);
            }
        }
        
        public static string BtnRecover {
            get {
                return ResourceManager.GetString("BtnRecover", resourceCulture);
            }
        }
        
        public static string ErrorPage404Msg {
            get {
                return ResourceManager.GetString("ErrorPage404Msg", resourceCulture);
            }
        }
        
        public static string ErrorPage404Title {
            get {
                return ResourceManager.GetString("ErrorPage404Title", resourceCulture);
            }
        }
        
        public static string ErrorPageMsg {
            get {
                return ResourceManager.GetString("ErrorPageMsg", resourceCulture);
            }
        }
        
        public static string LoginMail {
            get {
                return ResourceManager.GetString("LoginMail", resourceCulture);
            }
        }
        
        public static string LoginMailRecoverInstruction {
            get {
                return ResourceManager.GetString("LoginMailRecoverInstruction", resourceCulture);
            }
        }
        
        public static string LoginMsgUserNotFound {
            get {
                return ResourceManager.GetString("LoginMsgUserNotFound", resourceCulture);
            }
        }
        
        public static string LoginOtherSesion {
            get {
                return ResourceManager.GetString("LoginOtherSesion", resourceCulture);
            }
        }
        
        public static string LoginTitle {
            get {
                return ResourceManager.GetString("LoginTitle", resourceCulture);
            }
        }
        
        public static string LoginUserExpired {
            get {
                return ResourceManager.GetString("LoginUserExpired", resourceCulture);
            }
        }
        
        public static string PadLockExpired {
            get {
                return ResourceManager.GetString("PadLockExpired", resourceCulture);
            }
        }
        
        public static string PadLockKeyNotFound {
            get {
                return ResourceManager.GetString("PadLockKeyNotFound", resourceCulture);
            }
        }
        
        public static string PadLockServiceNotFound {
            get {
                return ResourceManager.GetString("PadLockServiceNotFound", resourceCulture);
            }
        }
    }
}
