/*
 * Starts the Symbol Editor: reads its Polish language file, makes sure the user's palette folder
 * (shared with Schematic2) exists and runs FormMain.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SymbolEditor
{
    static class Program
    {
        internal static Lang Lang;

        /// <summary>The user's palettes; Schematic2 loads them from the same folder.</summary>
        internal static string UserPalettesCatalog
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Schematic2", "Palettes"); }
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start());
        }

        /// <summary>Everything Main does before it runs the main window.</summary>
        internal static FormMain Start()
        {
            string programCatalog = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            Lang = new Lang(Path.Combine(programCatalog, "Data", "SymbolEditor.pl.xml"));
            Logger.StartLogSession(Application.ProductName, Application.ProductVersion);
            Directory.CreateDirectory(UserPalettesCatalog);
            // The message boxes' button captions are global to the toolkit.
            Lang.LoadGlobalString(new ComponentFactory.Krypton.Toolkit.KryptonManager(null), "GlobalStrings");
            return new FormMain();
        }
    }
}
