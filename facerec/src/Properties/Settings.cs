namespace PhotoTag.Properties {
    
    // Mono saves a setting that was never set as an empty value, which no longer reads back as a
    // number; setting every user setting to its value before a save keeps each one's value.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += delegate {
                foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                    if (property.Attributes[typeof(global::System.Configuration.UserScopedSettingAttribute)] != null) {
                        this[property.Name] = this[property.Name];
                    }
                }
            };
        }
    }
}
