using System.Configuration;

namespace Ox.DataPlug.Application.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider writes a setting still at its default as an empty value, which a
        /// text setting (the separators) reads back as empty: each value is set first, so that it is
        /// written as it is.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsPropertyValue value in PropertyValues)
                value.PropertyValue = value.PropertyValue;
            base.Save();
        }
    }
}
