using System.Configuration;

namespace AutoGuide.Properties
{
    // Settings.settings 의 값 (app.config 에 저장)
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool isIdSave
        {
            get { return (bool)this["isIdSave"]; }
            set { this["isIdSave"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string savedId
        {
            get { return (string)this["savedId"]; }
            set { this["savedId"] = value; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://localhost:5081")]
        public string web_server_domain
        {
            get { return (string)this["web_server_domain"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://localhost:5080/")]
        public string api_server_domain_root
        {
            get { return (string)this["api_server_domain_root"]; }
        }
    }
}
