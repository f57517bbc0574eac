using System.Configuration;

namespace IWatermarkPro.Properties
{
    public sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider writes every value that was never assigned as an empty one, so
        /// after a restart those settings would lose their defaults; each value is assigned its
        /// current value before the save.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }
    }
}
