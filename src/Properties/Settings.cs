/*
 * Before each save, writes every setting's current value back to itself, so settings still at
 * their default are saved as explicit values.
 */
using System.Configuration;

namespace DrawingManagement.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            SettingsSaving += settings_SettingsSaving;
        }

        /// <summary>
        /// Mono では既定値のままの設定が空で保存され、次回の起動で既定値が失われる。
        /// 保存の前に既定値を値として設定し直す。
        /// </summary>
        private void settings_SettingsSaving(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (SettingsProperty property in Properties)
            {
                // Assigning through the indexer marks the value as set and no longer using its
                // default, so the save writes it out.
                this[property.Name] = this[property.Name];
            }
        }
    }
}
