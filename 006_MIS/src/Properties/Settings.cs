/*
 * Exposes one user-scoped boolean setting through a single shared settings object built on
 * ApplicationSettingsBase; callers read and write it through Default, and it reads false until a
 * user value is saved.
 */
namespace MIS.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0" +
        ".0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Wrapped with Synchronized so every caller shares one thread-safe instance, created once
        /// when the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseFingerPrint {
            get {
                // The indexer key must match the property name exactly, or the stored value is not
                // found.
                return ((bool)(this["UseFingerPrint"]));
            }
            set {
                this["UseFingerPrint"] = value;
            }
        }
    }
}
