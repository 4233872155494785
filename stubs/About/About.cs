// Stand-in for the maker's About library. The About box is a plain message box; the update check
// talks to the maker's server, which is not available here, so no newer version is ever known.
using System.Windows.Forms;

namespace About
{
    public class About
    {
        public enum Programs { ProgramArchitectPhotography, SchemEditor }

        public enum Language { PL }

        public delegate void DelegateCallbackDetectNewVerision();

        // No server to ask: the callback is never called.
        public static void CheckExistsNewWersion(Programs program, string version, string language, DelegateCallbackDetectNewVerision callback)
        {
        }

        public static void RunFrmUpdate(Language language, Programs program, string version)
        {
            MessageBox.Show("Nie jest znana nowsza wersja programu.\nZainstalowana wersja: " + version, "Aktualizacja",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void RunFrmAbout(string language, Programs program, string version, string registrationInfo)
        {
            // Named after the program that runs (Application.ProductName would name this library).
            System.Reflection.Assembly entry = System.Reflection.Assembly.GetEntryAssembly();
            MessageBox.Show((entry != null ? entry.GetName().Name : program.ToString()) + " " + version + "\n\n" + registrationInfo, "O programie",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

namespace RibbonAbout
{
    // The programs import this namespace; nothing in it is used.
    internal static class Placeholder
    {
    }
}
