/*
 * Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): KryptonMessageBox,
 * KryptonInputBox and KryptonTaskDialog as small modal Windows Forms dialogs whose button captions come
 * from KryptonManager.GlobalStrings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Builds the modal dialogs: optional icon, wrapped text, an optional input field, a row of buttons.</summary>
    internal static class DialogBuilder
    {
        internal static DialogResult Run(IWin32Window owner, string text, string caption, MessageBoxIcon icon,
            DialogResult[] buttons, int defaultButton, TextBox input)
        {
            GlobalStrings s = GlobalStrings.Current;
            using (var form = new Form
            {
                Text = caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false,
                MinimizeBox = false, ShowInTaskbar = false, StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent
            })
            {
                Icon image = icon == MessageBoxIcon.Error ? SystemIcons.Error : icon == MessageBoxIcon.Question ? SystemIcons.Question
                    : icon == MessageBoxIcon.Warning ? SystemIcons.Warning : icon == MessageBoxIcon.Information ? SystemIcons.Information : null;
                int x = 12;
                if (image != null)
                {
                    form.Controls.Add(new PictureBox { Image = image.ToBitmap(), Bounds = new Rectangle(12, 12, 32, 32) });
                    x = 56;
                }
                Size textSize = TextRenderer.MeasureText(text ?? "", form.Font, new Size(420, 0), TextFormatFlags.WordBreak);
                var label = new Label { Text = text ?? "", Bounds = new Rectangle(x, 14, Math.Max(textSize.Width + 8, 200), textSize.Height + 4) };
                form.Controls.Add(label);
                int y = Math.Max(label.Bottom, image != null ? 44 : 0) + 10;
                if (input != null)
                {
                    input.Bounds = new Rectangle(x, y, label.Width, input.Height);
                    form.Controls.Add(input);
                    y = input.Bottom + 10;
                }
                int width = Math.Max(label.Right + 12, buttons.Length * 86 + 12);
                int bx = width - 12 - buttons.Length * 86 + 6;
                for (int i = 0; i < buttons.Length; i++)
                {
                    DialogResult r = buttons[i];
                    string t = r == DialogResult.OK ? s.OK : r == DialogResult.Cancel ? s.Cancel : r == DialogResult.Yes ? s.Yes
                        : r == DialogResult.No ? s.No : r == DialogResult.Abort ? s.Abort : r == DialogResult.Retry ? s.Retry : s.Ignore;
                    var b = new Button { Text = t, DialogResult = r, Bounds = new Rectangle(bx + i * 86, y, 80, 25) };
                    form.Controls.Add(b);
                    if (i == defaultButton)
                        form.AcceptButton = b;
                    if (r == DialogResult.Cancel || (r == DialogResult.No && Array.IndexOf(buttons, DialogResult.Cancel) < 0))
                        form.CancelButton = b;
                }
                form.ClientSize = new Size(width, y + 37);
                // A raised edge keeps the box visible where no window manager draws a frame (Xvfb).
                form.Paint += (o, e) => ControlPaint.DrawBorder3D(e.Graphics, form.ClientRectangle, Border3DStyle.Raised);
                form.Shown += (o, e) => (input ?? (Control)form.AcceptButton)?.Focus();
                DialogResult result = form.ShowDialog(owner);
                if (input != null)
                    form.Controls.Remove(input);
                if (result == DialogResult.None)
                    result = DialogResult.Cancel;
                return result;
            }
        }

        internal static DialogResult[] Buttons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton)
        {
            int index = defaultButton == MessageBoxDefaultButton.Button2 ? 1 : defaultButton == MessageBoxDefaultButton.Button3 ? 2 : 0;
            return DialogBuilder.Run(Form.ActiveForm, text, caption, icon, DialogBuilder.Buttons(buttons), index, null);
        }
    }

    public static class KryptonInputBox
    {
        /// <summary>Returns the typed text, or an empty string when the box was cancelled.</summary>
        public static string Show(IWin32Window owner, string prompt, string caption, string defaultResponse)
        {
            var input = new TextBox { Text = defaultResponse ?? "" };
            input.SelectAll();
            DialogResult r = DialogBuilder.Run(owner ?? Form.ActiveForm, prompt, caption, MessageBoxIcon.None,
                new[] { DialogResult.OK, DialogResult.Cancel }, 0, input);
            return r == DialogResult.OK ? input.Text : "";
        }

        public static string Show(string prompt, string caption, string defaultResponse)
        {
            return Show(null, prompt, caption, defaultResponse);
        }

        public static string Show(string prompt, string caption)
        {
            return Show(null, prompt, caption, "");
        }
    }

    public class KryptonTaskDialog : Component
    {
        public string WindowTitle { get; set; }
        public string MainInstruction { get; set; }
        public MessageBoxIcon Icon { get; set; }

        public DialogResult ShowDialog()
        {
            return DialogBuilder.Run(Form.ActiveForm, MainInstruction, WindowTitle, Icon,
                new[] { DialogResult.OK, DialogResult.Cancel }, 0, null);
        }
    }
}
