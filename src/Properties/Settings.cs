using System.Configuration;

namespace ZaldeNor._01.Properties
{
    internal sealed partial class Settings
    {
        public override void Save()
        {
            // Mono writes a setting still at its default as an empty value, so each one is set first.
            foreach (SettingsProperty property in Properties) this[property.Name] = this[property.Name];
            base.Save();
        }
    }
}
