namespace FontEXPRO.Properties
{
    /// <summary>
    /// Application settings. The activation service URL points at this machine.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.ApplicationScopedSettingAttribute()]
        [System.Configuration.SpecialSettingAttribute(System.Configuration.SpecialSetting.WebServiceUrl)]
        [System.Configuration.DefaultSettingValueAttribute("http://localhost:8731/activation.asmx")]
        public string FontEXPRO_mideriawebservice_activation
        {
            get { return ((string)(this["FontEXPRO_mideriawebservice_activation"])); }
        }
    }
}
