namespace WeldApp.Properties {
    
    
    // Этот класс позволяет обрабатывать определенные события в классе параметров:
    //  Событие SettingsSaving возникает перед сохранением значений параметров.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        // Under Mono a string setting still at its default is saved empty; assigning every
        // property to itself before the save writes its value.
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (System.Configuration.SettingsProperty p in this.Properties) this[p.Name] = this[p.Name];
        }
    }
}
