/*
 * Holds a single shared switch, EnableCentralPort, which starts off.
 */
namespace Schematic2.Classes
{
    using Common = Schematic2.Common.Classes;

    class Settings
    {
        internal static bool EnableCentralPort = false;

        public Settings()
        {}
    }
}
