namespace EvdaRo.UserPropertiesConfig
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class SUserPropertiesConfig : global::System.Configuration.ApplicationSettingsBase
    {
        private static SUserPropertiesConfig defaultInstance = (SUserPropertiesConfig)global::System.Configuration.SettingsBase.Synchronized(new SUserPropertiesConfig());

        public static SUserPropertiesConfig Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("DynamicUserPropertiesConfigForDrawing.cs")]
        public string UserPropertiesConfigForDrawingFileName
        {
            get { return (string)this["UserPropertiesConfigForDrawingFileName"]; }
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("DynamicUserPropertiesConfigForAssembly.cs")]
        public string UserPropertiesConfigForAssemblyFileName
        {
            get { return (string)this["UserPropertiesConfigForAssemblyFileName"]; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("DynamicUserPropertiesConfigForDetail.cs")]
        public string UserPropertiesConfigForDetailFileName
        {
            get { return (string)this["UserPropertiesConfigForDetailFileName"]; }
            set { this["UserPropertiesConfigForDetailFileName"] = value; }
        }
    }
}
