/*
 * Starts Schematic2: reads the Polish language file, checks the licence (demo mode without one),
 * starts the log session, shows the splash screen while MainForm loads its palettes, and runs
 * MainForm. A file named on the command line is opened by MainForm.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2
{
    static class Program
    {
        /// <summary>Identifies the program to the licence library.</summary>
        private const uint ProgramID = 2;

        internal static Lang Lang;

        /// <summary>The drawing given on the command line, or null.</summary>
        internal static string Filename;

        /// <summary>The program's folder; data files lie under its Data folder.</summary>
        internal static string ProgramCatalog
        {
            get { return Path.GetDirectoryName(typeof(Program).Assembly.Location); }
        }

        /// <summary>The palettes shipped with the program.</summary>
        internal static string DefaultPalettesCatalog
        {
            get { return Path.Combine(ProgramCatalog, "Data", "Palettes"); }
        }

        /// <summary>The user's palettes; the Symbol Editor saves into the same folder.</summary>
        internal static string UserPalettesCatalog
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Schematic2", "Palettes"); }
        }

        /// <summary>True while the program runs in demo mode.</summary>
        internal static bool Dmk
        {
            get { return Registration.IsDemo; }
        }

        internal static MeasureUnits DefaultMeasurementUnit = MeasureUnits.Millimeter;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start(args));
        }

        /// <summary>Everything Main does before it runs the main window.</summary>
        internal static MainForm Start(string[] args)
        {
            Lang = new Lang(Path.Combine(ProgramCatalog, "Data", "Schematic2.pl.xml"));
            if (args.Length > 0) Filename = Path.GetFullPath(args[0]);
            Registration.Initialise(ProgramID, false, Lang.WczytajJezyk());
            Registration.CheckRegistration();
            Logger.StartLogSession(Application.ProductName, Application.ProductVersion);
            Directory.CreateDirectory(UserPalettesCatalog);

            SplashForm.ShowSplash();
            MainForm mainForm = new MainForm();
            Lang.LoadGlobalString(mainForm.kryptonManager, "GlobalStrings");
            SplashForm.CloseSplash();
            return mainForm;
        }
    }
}
