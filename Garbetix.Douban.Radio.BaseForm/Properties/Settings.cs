using System.Configuration;

namespace Garbetix.Douban.Radio.BaseForm.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Writes the settings still at their defaults with their values: Mono's provider writes
        /// them empty, and an empty string reads back in place of a default such as "Auto".
        /// </summary>
        public override void Save()
        {
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                if (value.UsingDefaultValue)
                {
                    value.PropertyValue = value.PropertyValue;
                }
            }
            base.Save();
        }
    }
}
