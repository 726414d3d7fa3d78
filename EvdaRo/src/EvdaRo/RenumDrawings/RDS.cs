namespace EvdaRo.RenumDrawings {
    
    internal sealed partial class RDS {
        
        public RDS() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        /// <summary>
        /// Mono saves a string setting still at its default as an empty value; every value is set
        /// again before saving so that the next start reads what was saved.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsProperty p in this.Properties)
                this[p.Name] = this[p.Name];
        }
    }
}
