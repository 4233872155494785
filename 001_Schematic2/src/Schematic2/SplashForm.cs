/*
 * The start-up window shown while MainForm loads; SetProgressLabel shows the name of the palette
 * being loaded and does nothing when the splash is not shown (a palette reload later on).
 */
using System.Drawing;
using System.Windows.Forms;

namespace Schematic2
{
    public class SplashForm : Form
    {
        /// <summary>
        /// The one splash window, or null when none is shown; CloseSplash and SetProgressLabel test
        /// it, so both do nothing outside start-up.
        /// </summary>
        private static SplashForm splash;
        private readonly Label progressLabel = new Label();

        /// <summary>
        /// Private, so a splash is only made through ShowSplash.
        /// </summary>
        private SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.White;
            Size = new Size(400, 160);
            Label title = new Label();
            title.Text = Application.ProductName + " " + Application.ProductVersion;
            title.Font = new Font(FontFamily.GenericSansSerif, 18f, FontStyle.Bold);
            title.Dock = DockStyle.Fill;
            title.TextAlign = ContentAlignment.MiddleCenter;
            progressLabel.Dock = DockStyle.Bottom;
            progressLabel.Height = 30;
            progressLabel.TextAlign = ContentAlignment.MiddleCenter;
            // The bottom label is docked first and the Fill title takes the rest of the window.
            Controls.Add(title);
            Controls.Add(progressLabel);
        }

        internal static void ShowSplash()
        {
            splash = new SplashForm();
            splash.Show();
            // Lets the new window paint before the caller goes on loading on this thread;
            // otherwise it could stay blank.
            Application.DoEvents();
        }

        internal static void CloseSplash()
        {
            if (splash == null) return;
            splash.Close();
            splash.Dispose();
            // Cleared after disposal, so later SetProgressLabel calls return at once.
            splash = null;
        }

        public static void SetProgressLabel(string text)
        {
            if (splash == null) return;
            splash.progressLabel.Text = text;
            // Repaints at once, since no messages are handled while palettes load.
            splash.progressLabel.Refresh();
        }
    }
}
