namespace EvdaRo.DrawWeldPlugins.Utilities
{
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
internal sealed partial class UProperties : global::System.Configuration.ApplicationSettingsBase {
    
    private static UProperties defaultInstance = ((UProperties)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new UProperties())));
    
    public static UProperties Default {
        get {
            return defaultInstance;
        }
    }
    
    /// <summary>
    /// The host's symbol file that the weld symbol indices refer to.
    /// </summary>
    [global::System.Configuration.ApplicationScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("weld")]
    public string SymbolFile {
        get {
            return ((string)(this["SymbolFile"]));
        }
    }
    
    /// <summary>
    /// Lines whose ends differ by less than this in X or Y are taken as vertical or horizontal.
    /// </summary>
    [global::System.Configuration.ApplicationScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("1")]
    public double EqualBarier {
        get {
            return ((double)(this["EqualBarier"]));
        }
    }
}
}
