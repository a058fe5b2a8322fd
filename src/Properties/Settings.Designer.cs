namespace ValleDex.Properties {
    
    
    /// <summary>
    /// The services' addresses. Each default points at this machine; a host's .config changes it
    /// under applicationSettings/ValleDex.Properties.Settings.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8731/CertService.asmx")]
        public string ValleDex_PKIService_CertService {
            get {
                return ((string)(this["ValleDex_PKIService_CertService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8731/RKI.asmx")]
        public string ValleDex_RKIService_RKI {
            get {
                return ((string)(this["ValleDex_RKIService_RKI"]));
            }
        }
    }
}
