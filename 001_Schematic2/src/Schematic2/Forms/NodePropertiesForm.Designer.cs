using Schematic2.Properties;

namespace Schematic2.Forms {
    partial class NodePropertiesForm {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodePropertiesForm));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.Navigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.PageProperties = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelSymbol = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.LabelValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.LabelMeasPoint = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.LabelProportions = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numMeasPointNo = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numSymbolNo = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.CheckBoxMeasPointVisible = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.TextBoxMeasPoint = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.KeepProportions = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.CheckBoxSymbolIsVisible = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.CheckBoxValueIsVisible = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.TextBoxValue = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.TextBoxSymbol = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.PageRotate = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.ButtonM90 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.ButtonP90 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.ButtonReset = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.numRotate = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.ButtonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.ButtonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Navigator)).BeginInit();
            this.Navigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PageProperties)).BeginInit();
            this.PageProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PageRotate)).BeginInit();
            this.PageRotate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Silver;
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.Navigator);
            this.kryptonPanel.Controls.Add(this.kryptonPanel2);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(504, 191);
            this.kryptonPanel.TabIndex = 0;
            // 
            // Navigator
            // 
            this.Navigator.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.Navigator.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            this.Navigator.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.Navigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Logic;
            this.Navigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Navigator.Location = new System.Drawing.Point(0, 0);
            this.Navigator.Name = "Navigator";
            this.Navigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.PageProperties,
            this.PageRotate});
            this.Navigator.SelectedIndex = 0;
            this.Navigator.Size = new System.Drawing.Size(504, 148);
            this.Navigator.TabIndex = 0;
            this.Navigator.Text = "kryptonNavigator1";
            // 
            // PageProperties
            // 
            this.PageProperties.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.PageProperties.Controls.Add(this.kryptonPanel1);
            this.PageProperties.Flags = 65534;
            this.PageProperties.LastVisibleSet = true;
            this.PageProperties.MinimumSize = new System.Drawing.Size(50, 50);
            this.PageProperties.Name = "PageProperties";
            this.PageProperties.Size = new System.Drawing.Size(409, 146);
            this.PageProperties.Tag = "PageProperties";
            this.PageProperties.Text = "PageProperties";
            this.PageProperties.ToolTipTitle = "Page ToolTip";
            this.PageProperties.UniqueName = "49D58786A25C4727F786075E53372208";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel1.Controls.Add(this.numMeasPointNo);
            this.kryptonPanel1.Controls.Add(this.numSymbolNo);
            this.kryptonPanel1.Controls.Add(this.CheckBoxMeasPointVisible);
            this.kryptonPanel1.Controls.Add(this.TextBoxMeasPoint);
            this.kryptonPanel1.Controls.Add(this.KeepProportions);
            this.kryptonPanel1.Controls.Add(this.CheckBoxSymbolIsVisible);
            this.kryptonPanel1.Controls.Add(this.CheckBoxValueIsVisible);
            this.kryptonPanel1.Controls.Add(this.TextBoxValue);
            this.kryptonPanel1.Controls.Add(this.TextBoxSymbol);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(409, 146);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.LabelSymbol, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.LabelValue, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LabelMeasPoint, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.LabelProportions, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 9);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(125, 105);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // LabelSymbol
            // 
            this.LabelSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelSymbol.Location = new System.Drawing.Point(3, 3);
            this.LabelSymbol.Name = "LabelSymbol";
            this.LabelSymbol.Size = new System.Drawing.Size(119, 19);
            this.LabelSymbol.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.LabelSymbol.TabIndex = 1;
            this.LabelSymbol.Values.Text = "LabelSymbol";
            // 
            // LabelValue
            // 
            this.LabelValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelValue.Location = new System.Drawing.Point(3, 28);
            this.LabelValue.Name = "LabelValue";
            this.LabelValue.Size = new System.Drawing.Size(119, 19);
            this.LabelValue.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.LabelValue.TabIndex = 3;
            this.LabelValue.Values.Text = "LabelValue";
            // 
            // LabelMeasPoint
            // 
            this.LabelMeasPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelMeasPoint.Location = new System.Drawing.Point(3, 53);
            this.LabelMeasPoint.Name = "LabelMeasPoint";
            this.LabelMeasPoint.Size = new System.Drawing.Size(119, 19);
            this.LabelMeasPoint.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.LabelMeasPoint.TabIndex = 10;
            this.LabelMeasPoint.Values.Text = "LabelMeasPoint";
            // 
            // LabelProportions
            // 
            this.LabelProportions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelProportions.Location = new System.Drawing.Point(3, 78);
            this.LabelProportions.Name = "LabelProportions";
            this.LabelProportions.Size = new System.Drawing.Size(119, 24);
            this.LabelProportions.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.LabelProportions.TabIndex = 7;
            this.LabelProportions.Values.Text = "LabelProportions";
            // 
            // numMeasPointNo
            // 
            this.numMeasPointNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numMeasPointNo.Location = new System.Drawing.Point(293, 65);
            this.numMeasPointNo.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numMeasPointNo.Name = "numMeasPointNo";
            this.numMeasPointNo.Size = new System.Drawing.Size(44, 21);
            this.numMeasPointNo.TabIndex = 6;
            this.numMeasPointNo.ValueChanged += new System.EventHandler(numMeasPointNo_ValueChanged);
            // 
            // numSymbolNo
            // 
            this.numSymbolNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numSymbolNo.Location = new System.Drawing.Point(293, 9);
            this.numSymbolNo.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numSymbolNo.Name = "numSymbolNo";
            this.numSymbolNo.Size = new System.Drawing.Size(44, 21);
            this.numSymbolNo.TabIndex = 1;
            this.numSymbolNo.ValueChanged += new System.EventHandler(numSymbolNo_ValueChanged);
            // 
            // CheckBoxMeasPointVisible
            // 
            this.CheckBoxMeasPointVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckBoxMeasPointVisible.Location = new System.Drawing.Point(342, 67);
            this.CheckBoxMeasPointVisible.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.CheckBoxMeasPointVisible.Name = "CheckBoxMeasPointVisible";
            this.CheckBoxMeasPointVisible.Size = new System.Drawing.Size(53, 19);
            this.CheckBoxMeasPointVisible.TabIndex = 7;
            this.CheckBoxMeasPointVisible.Text = "Pokaż";
            this.CheckBoxMeasPointVisible.Values.Text = "Pokaż";
            // 
            // TextBoxMeasPoint
            // 
            this.TextBoxMeasPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxMeasPoint.Location = new System.Drawing.Point(134, 64);
            this.TextBoxMeasPoint.Name = "TextBoxMeasPoint";
            this.TextBoxMeasPoint.Size = new System.Drawing.Size(153, 22);
            this.TextBoxMeasPoint.TabIndex = 5;
            // 
            // KeepProportions
            // 
            this.KeepProportions.Location = new System.Drawing.Point(134, 92);
            this.KeepProportions.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.KeepProportions.Name = "KeepProportions";
            this.KeepProportions.Size = new System.Drawing.Size(19, 13);
            this.KeepProportions.TabIndex = 8;
            this.KeepProportions.Values.Text = "";
            // 
            // CheckBoxSymbolIsVisible
            // 
            this.CheckBoxSymbolIsVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckBoxSymbolIsVisible.Location = new System.Drawing.Point(342, 10);
            this.CheckBoxSymbolIsVisible.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.CheckBoxSymbolIsVisible.Name = "CheckBoxSymbolIsVisible";
            this.CheckBoxSymbolIsVisible.Size = new System.Drawing.Size(53, 19);
            this.CheckBoxSymbolIsVisible.TabIndex = 2;
            this.CheckBoxSymbolIsVisible.Text = "Pokaż";
            this.CheckBoxSymbolIsVisible.Values.Text = "Pokaż";
            // 
            // CheckBoxValueIsVisible
            // 
            this.CheckBoxValueIsVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckBoxValueIsVisible.Location = new System.Drawing.Point(342, 39);
            this.CheckBoxValueIsVisible.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.CheckBoxValueIsVisible.Name = "CheckBoxValueIsVisible";
            this.CheckBoxValueIsVisible.Size = new System.Drawing.Size(53, 19);
            this.CheckBoxValueIsVisible.TabIndex = 4;
            this.CheckBoxValueIsVisible.Text = "Pokaż";
            this.CheckBoxValueIsVisible.Values.Text = "Pokaż";
            // 
            // TextBoxValue
            // 
            this.TextBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxValue.Location = new System.Drawing.Point(134, 36);
            this.TextBoxValue.Name = "TextBoxValue";
            this.TextBoxValue.Size = new System.Drawing.Size(153, 22);
            this.TextBoxValue.TabIndex = 3;
            // 
            // TextBoxSymbol
            // 
            this.TextBoxSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxSymbol.Location = new System.Drawing.Point(134, 8);
            this.TextBoxSymbol.Name = "TextBoxSymbol";
            this.TextBoxSymbol.Size = new System.Drawing.Size(153, 22);
            this.TextBoxSymbol.TabIndex = 0;
            // 
            // PageRotate
            // 
            this.PageRotate.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.PageRotate.Controls.Add(this.kryptonPanel3);
            this.PageRotate.Flags = 65534;
            this.PageRotate.LastVisibleSet = true;
            this.PageRotate.MinimumSize = new System.Drawing.Size(50, 50);
            this.PageRotate.Name = "PageRotate";
            this.PageRotate.Size = new System.Drawing.Size(336, 146);
            this.PageRotate.Tag = "PageRotate";
            this.PageRotate.Text = "PageRotate";
            this.PageRotate.ToolTipTitle = "Page ToolTip";
            this.PageRotate.UniqueName = "19A417CB9F64492CC9B4843C58D6331B";
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.Controls.Add(this.ButtonM90);
            this.kryptonPanel3.Controls.Add(this.ButtonP90);
            this.kryptonPanel3.Controls.Add(this.ButtonReset);
            this.kryptonPanel3.Controls.Add(this.numRotate);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel3.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new System.Drawing.Size(336, 146);
            this.kryptonPanel3.TabIndex = 1;
            // 
            // ButtonM90
            // 
            this.ButtonM90.Location = new System.Drawing.Point(112, 42);
            this.ButtonM90.Name = "ButtonM90";
            this.ButtonM90.Size = new System.Drawing.Size(90, 25);
            this.ButtonM90.TabIndex = 3;
            this.ButtonM90.Values.Text = "-90°";
            this.ButtonM90.Click += new System.EventHandler(this.ButtonM90_Click);
            // 
            // ButtonP90
            // 
            this.ButtonP90.Location = new System.Drawing.Point(16, 42);
            this.ButtonP90.Name = "ButtonP90";
            this.ButtonP90.Size = new System.Drawing.Size(90, 25);
            this.ButtonP90.TabIndex = 2;
            this.ButtonP90.Values.Text = "+90°";
            this.ButtonP90.Click += new System.EventHandler(this.ButtonP90_Click);
            // 
            // ButtonReset
            // 
            this.ButtonReset.Location = new System.Drawing.Point(16, 11);
            this.ButtonReset.Name = "ButtonReset";
            this.ButtonReset.Size = new System.Drawing.Size(90, 25);
            this.ButtonReset.TabIndex = 1;
            this.ButtonReset.Values.Text = "ButtonReset";
            this.ButtonReset.Click += new System.EventHandler(this.ButtonReset_Click);
            // 
            // numRotate
            // 
            this.numRotate.Location = new System.Drawing.Point(122, 13);
            this.numRotate.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numRotate.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.numRotate.Name = "numRotate";
            this.numRotate.Size = new System.Drawing.Size(69, 21);
            this.numRotate.TabIndex = 0;
            this.numRotate.ValueChanged += new System.EventHandler(this.numRotate_ValueChanged);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.ButtonCancel);
            this.kryptonPanel2.Controls.Add(this.ButtonOK);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 148);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(504, 43);
            this.kryptonPanel2.TabIndex = 1;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(430, 3);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(71, 37);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Values.Text = "ButtonCancel";
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Location = new System.Drawing.Point(358, 3);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(71, 37);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Values.Text = "ButtonOK";
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // NodePropertiesForm
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(504, 191);
            this.Controls.Add(this.kryptonPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NodePropertiesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NodePropertiesForm";
            this.Load += new System.EventHandler(this.NodePropertiesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Navigator)).EndInit();
            this.Navigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PageProperties)).EndInit();
            this.PageProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PageRotate)).EndInit();
            this.PageRotate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).EndInit();
            this.kryptonPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator Navigator;
        private ComponentFactory.Krypton.Navigator.KryptonPage PageProperties;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LabelValue;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxValue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LabelSymbol;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxSymbol;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox CheckBoxValueIsVisible;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton ButtonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox CheckBoxSymbolIsVisible;
        private ComponentFactory.Krypton.Toolkit.KryptonButton ButtonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox KeepProportions;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LabelProportions;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox CheckBoxMeasPointVisible;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LabelMeasPoint;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox TextBoxMeasPoint;
        private ComponentFactory.Krypton.Navigator.KryptonPage PageRotate;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton ButtonReset;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numRotate;
        private ComponentFactory.Krypton.Toolkit.KryptonButton ButtonM90;
        private ComponentFactory.Krypton.Toolkit.KryptonButton ButtonP90;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numSymbolNo;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numMeasPointNo;
        bool symbNoChanged = false;
        bool measPointNoChanged = false;

    }

}
