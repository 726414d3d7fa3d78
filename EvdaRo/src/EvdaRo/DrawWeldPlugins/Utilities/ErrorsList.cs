/*
 * Holds three user-facing error texts as .NET application settings: one read-only connection
 * message and two editable messages for point-input and line-drawing failures, all reached through
 * the shared Default instance.
 */
namespace EvdaRo.DrawWeldPlugins.Utilities
{
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
internal sealed partial class ErrorsList : global::System.Configuration.ApplicationSettingsBase {
    
    /// <summary>
    /// Wrapped with Synchronized so that reads and writes from several threads go through one lock
    /// on a single shared instance.
    /// </summary>
    private static ErrorsList defaultInstance = ((ErrorsList)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ErrorsList())));
    
    public static ErrorsList Default {
        get {
            return defaultInstance;
        }
    }
    
    /// <summary>
    /// Application-scoped, so it has no setter; the value comes from the configuration file, or
    /// from the default attribute when the file has no entry.
    /// </summary>
    [global::System.Configuration.ApplicationScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("Нет соединения")]
    public string NoConnection {
        get {
            return ((string)(this["NoConnection"]));
        }
    }
    
    /// <summary>
    /// User-scoped: the setter changes only the in-memory value, which is stored per user only if
    /// Save is called on the settings object.
    /// </summary>
    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("Ошибка задания точек")]
    public string InputPoint {
        get {
            return ((string)(this["InputPoint"]));
        }
        set {
            this["InputPoint"] = value;
        }
    }
    
    /// <summary>
    /// Same storage rules as InputPoint: user-scoped and editable, with the default text used until
    /// another value is set.
    /// </summary>
    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("Ошибка прорисовки линии")]
    public string ErrorDrawLine {
        get {
            return ((string)(this["ErrorDrawLine"]));
        }
        set {
            this["ErrorDrawLine"] = value;
        }
    }
}
}
