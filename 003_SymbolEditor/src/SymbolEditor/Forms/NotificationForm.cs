/*
 * Shows a saved file's path as a link and lets the user open its folder or dismiss the window. The
 * constructor fills the label from the path (with no path the window closes as it is shown), and both
 * the link click and the OK button end in CloseAndDisposeForm.
 */
using SymbolEditor.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SymbolEditor.Forms
{
    public class NotificationForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Button buttonOK;
        private LinkLabel linkFilePath;

        public NotificationForm(string FilePath)
        {
            InitializeComponent();

            if (!String.IsNullOrEmpty(FilePath))
            {
                linkFilePath.Text = FilePath;
            }
            else
            {
                Load += delegate { Close(); };
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            CloseAndDisposeForm();
        }

        private void CloseAndDisposeForm()
        {
            Close();
            Dispose();
        }

        private void linkFilePath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                var fileInfo = new FileInfo(linkFilePath.Text);
                // FileInfo turns the full path into its parent folder, and Process.Start hands
                // that folder to the shell; the form closes only if this succeeds.
                System.Diagnostics.Process.Start(fileInfo.DirectoryName);
                CloseAndDisposeForm();
            }
            catch (Exception ex)
            {
                // On any failure, such as a path with invalid characters, the error is logged and
                // the window stays open.
                Logger.LogError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonOK = new Button();
            this.linkFilePath = new LinkLabel();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(171, 87);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // linkFilePath
            // 
            this.linkFilePath.Location = new Point(13, 9);
            this.linkFilePath.Name = "linkFilePath";
            this.linkFilePath.Size = new Size(392, 75);
            this.linkFilePath.TabIndex = 1;
            this.linkFilePath.TabStop = true;
            this.linkFilePath.Text = "filePath";
            this.linkFilePath.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkFilePath_LinkClicked);
            // 
            // NotificationForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(417, 122);
            this.Controls.Add(this.linkFilePath);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotificationForm";
            this.ShowIcon = false;
            this.Text = "Plik zapisany jako";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
