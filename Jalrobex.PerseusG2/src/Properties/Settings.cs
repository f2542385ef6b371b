using System.ComponentModel;
using System.Configuration;

namespace Jalrobex.PerseusG2.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            SettingsSaving += SettingsSavingEventHandler;
        }

        /// <summary>
        /// Mono saves a setting that still holds its default as an empty value, which reads back
        /// as an empty string; a setting about to be saved empty is saved with its default instead.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
        {
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                if (string.IsNullOrEmpty(value.SerializedValue as string))
                {
                    value.SerializedValue = value.Property.DefaultValue;
                }
            }
        }
    }
}
