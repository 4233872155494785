// User settings kept between runs (written by hand in the style of the generated class).
namespace Schematic2.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// File names of palettes left out of loading; starts empty.
        /// </summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection IgnoredPalettes
        {
            get { return (global::System.Collections.Specialized.StringCollection)this["IgnoredPalettes"]; }
            set { this["IgnoredPalettes"] = value; }
        }

        /// <summary>
        /// Mono writes a collection changed in place while it still holds the default value as empty,
        /// so the value is assigned back before saving.
        /// </summary>
        public override void Save()
        {
            IgnoredPalettes = IgnoredPalettes;
            base.Save();
        }
    }
}
