namespace ID3renamer.Translations
{
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Translation : global::System.Configuration.ApplicationSettingsBase {
        private static Translation defaultInstance = ((Translation)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Translation())));
        
        public static Translation Default {
            get {
                return defaultInstance;
            }
        }
    }
}
