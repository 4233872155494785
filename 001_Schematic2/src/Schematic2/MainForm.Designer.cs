namespace Schematic2 {
    using ComponentFactory.Krypton.Ribbon;
    using ComponentFactory.Krypton.Toolkit;
    
    
    public partial class MainForm : ComponentFactory.Krypton.Toolkit.KryptonForm {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.kryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.QATButtonUndo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.QATButtonRedo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.QATButtonCopy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.QATButtonCut = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.QATButtonPaste = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.MainMenuNew = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuOpenFile = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuSave = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuSaveAs = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.MainMenuExport = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuDrawWizard = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuStartEditor = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.MainMenuPrint = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuOptions = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems20 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.MainMenuOptionsDiagramName = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuOptionsPalettes = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuProgram = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems12 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.MainMenuManual = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuHotkeys = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuReportBug = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuRegistration = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuAbout = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.MainMenuUpdate = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.TabBasicElements = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.GroupMainTools = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonSelectTool = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonPanTool = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonZoomTool = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonBitmapTool = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonTextTool = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.GroupTools = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple24 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonLines = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ContextMenuLines = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.ContextMenuLinesItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuLinesLine = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuLinesPolyline = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuLinesOrthogonal = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuLinesPointer = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuLinesRuler = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuLinesPencil = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ButtonShapes = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ContextMenuShapes = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.ContextMenuShapesItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuShapesRectangle = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuShapesRoundedRectangle = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuShapesEllipse = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuShapesPolygon = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuShapesClosedCurve = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ButtonCurves = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ContextMenuCurves = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.ContextMenuCurvesItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuCurvesCurve = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuCurvesArc = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuCurvesSemiCircle = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuCurvesBezier = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.GroupColors = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupCustomControl1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.ButtonLineColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.kryptonRibbonGroupCustomControl2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.ButtonFillColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.GroupFilling = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.FillingStyleComboBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox();
            this.ButtonNoForeFilling = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kryptonRibbonGroupCustomControl4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.ButtonFillForeColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.GroupLineProp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.NumLineWidth = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupNumericUpDown();
            this.ButtonSetLineWidth = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.ButtonLineStyles = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ContextMenuLineStyles = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.ContextMenuItemsLineStyles = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuItemsLineStyleSolid = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuItemsLineStyleDot = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuItemsLineStyleDashDot = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuItemsLineStyleDash = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.GroupText = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.ComboBoxFontFamilies = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox();
            this.NumericUpDownFontSize = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupNumericUpDown();
            this.ButtonTextBold = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonTextItalic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonTextUnderlined = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonTextJustifyLeft = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonTextJustifyCenter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonTextJustifyRight = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonTextColor = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupColorButton();
            this.GroupHistory = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.GroupLastSymbols = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.GroupPaletteHistory = new Syncfusion.Windows.Forms.Diagram.Controls.PaletteGroupView(this.components);
            this.TabOperations = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.GroupRotate = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple14 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonRotateLeft = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonRotateRight = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonFlipVertical = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple15 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonFlipHorizontal = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.GroupNode = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple16 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonBringFront = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonSendBack = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonBringForward = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple18 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonSendBackward = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.GroupAlign = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple21 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonUngroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple17 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonAlignLeft = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonAlignRight = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonAlignTop = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple20 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonAlignBottom = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple19 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonAlignCenter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonAlignMiddle = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.GroupLayout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple22 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonSameHeight = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonSameWidth = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonSpaceAcross = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple23 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonSpaceDown = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonSameSize = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.TabSettings = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.GroupGrid = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple11 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonGridStyleLines = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ContextMenuLinesSize = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuRadioButton1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.kryptonContextMenuRadioButton2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.kryptonContextMenuRadioButton3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.ButtonGridStyleDots = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonGridStyleNoGrid = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple13 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.NumericUpDownGridStep = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupNumericUpDown();
            this.ButtonSetGridStep = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.ButtonSnapToGrid = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.GroupPage = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple12 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonPageSize = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ContextMenuPageSize = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.ContextMenuPageSizeA0 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.ContextMenuPageSizeA1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.ContextMenuPageSizeA2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.ContextMenuPageSizeA3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.ContextMenuPageSizeA4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
            this.ButtonPageMargins = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonShowRulers = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ButtonRotatePage = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ButtonPageTitle = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuPalette = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ContextMenuPaletteReload = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuPaletteOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.kryptonContextMenuMonthCalendar1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuMonthCalendar();
            this.kryptonContextMenuItems9 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItems10 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems11 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItems14 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItems15 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuImageSelect2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect();
            this.kryptonContextMenuImageSelect3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect();
            this.kryptonContextMenuItems16 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonRibbonGroupButton7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton9 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.silverDown = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.kryptonRibbonGroupCustomControl3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.ContextMenuRMB = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.ContextMenuRMBItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuRMBNodeProperties = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuRMBAutoName = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems8 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuRMBRotate = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems13 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuRMBRotateP45 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuRMBRotateP90 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuRMBRotateP180 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuRMBRotateM90 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuRMBRotateM45 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuRMBGroup = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuRMBUngroup = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems17 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuRMBSize = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems18 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuRmbResizeDouble = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuRmbResizeHalf = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuRMBLock = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonGalleryRange1 = new ComponentFactory.Krypton.Ribbon.KryptonGalleryRange();
            this.kryptonContextMenuImageSelect1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect();
            this.kryptonRibbonGroupLines4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.kryptonRibbonGroupComboBox1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox();
            this.kryptonRibbonGroupNumericUpDown1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupNumericUpDown();
            this.kryptonRibbonGroupButton1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupColorButton1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupColorButton();
            this.kryptonRibbonGroupButton10 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton11 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItems4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItems6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItems7 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItems5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuPage = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems19 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuPageRename = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.kryptonContextMenuItem2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonSplitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.ToolsNavigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.ToolsNavigatorPageStructure = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.documentExplorer = new Syncfusion.Windows.Forms.Diagram.Controls.DocumentExplorer();
            this.ToolsNavigatorPageSymbols = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.paletteGroupBar = new Syncfusion.Windows.Forms.Diagram.Controls.PaletteGroupBar(this.components);
            this.PanelScaleAndNumberOfElements = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.numScale = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.symbolsCount = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.CheckBoxScaleElements = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.LabelElementsToAdd = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ToolsNavigatorPageProperties = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.propertyEditor = new Syncfusion.Windows.Forms.Diagram.Controls.PropertyEditor(this.components);
            this.ToolsNavigatorPageInstruments = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.ListBoxTools = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.overviewControl = new Syncfusion.Windows.Forms.Diagram.Controls.OverviewControl(this.components);
            this.kryptonZoomPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.ZoomSlider = new ComponentFactory.Krypton.Toolkit.KryptonTrackBar();
            this.ButtonFitDocument = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.DiagramNavigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonContextMenuItems21 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems22 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).BeginInit();
            this.ContextMenuPalette.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).BeginInit();
            this.kryptonSplitContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).BeginInit();
            this.kryptonSplitContainer2.Panel2.SuspendLayout();
            this.kryptonSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolsNavigator)).BeginInit();
            this.ToolsNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolsNavigatorPageStructure)).BeginInit();
            this.ToolsNavigatorPageStructure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolsNavigatorPageSymbols)).BeginInit();
            this.ToolsNavigatorPageSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paletteGroupBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelScaleAndNumberOfElements)).BeginInit();
            this.PanelScaleAndNumberOfElements.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolsNavigatorPageProperties)).BeginInit();
            this.ToolsNavigatorPageProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolsNavigatorPageInstruments)).BeginInit();
            this.ToolsNavigatorPageInstruments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonZoomPanel)).BeginInit();
            this.kryptonZoomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiagramNavigator)).BeginInit();
            this.DiagramNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Silver;
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusStrip.Location = new System.Drawing.Point(0, 641);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(1270, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            // 
            // kryptonRibbon
            // 
            this.kryptonRibbon.AllowFormIntegrate = false;
            this.kryptonRibbon.InDesignHelperMode = true;
            this.kryptonRibbon.Name = "kryptonRibbon";
            this.kryptonRibbon.QATButtons.AddRange(new System.ComponentModel.Component[] {
                        this.QATButtonUndo,
                        this.QATButtonRedo,
                        this.QATButtonCopy,
                        this.QATButtonCut,
                        this.QATButtonPaste});
            this.kryptonRibbon.QATUserChange = false;
            this.kryptonRibbon.RibbonAppButton.AppButtonImage = null;
            this.kryptonRibbon.RibbonAppButton.AppButtonMenuItems.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.MainMenuNew,
                        this.MainMenuOpenFile,
                        this.MainMenuSave,
                        this.MainMenuSaveAs,
                        this.kryptonContextMenuSeparator2,
                        this.MainMenuExport,
                        this.MainMenuDrawWizard,
                        this.MainMenuStartEditor,
                        this.kryptonContextMenuSeparator1,
                        this.MainMenuPrint,
                        this.MainMenuOptions,
                        this.MainMenuProgram,
                        this.kryptonContextMenuSeparator3});
            this.kryptonRibbon.RibbonAppButton.AppButtonShowRecentDocs = false;
            this.kryptonRibbon.RibbonAppButton.AppButtonText = "Menu";
            this.kryptonRibbon.RibbonAppButton.AppButtonToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.kryptonRibbon.RibbonStrings.AppButtonKeyTip = "Q";
            this.kryptonRibbon.RibbonStrings.CustomizeQuickAccessToolbar = "Właściwości";
            this.kryptonRibbon.RibbonStrings.Minimize = "Minimalizuj";
            this.kryptonRibbon.RibbonStrings.MoreColors = "Więcej...";
            this.kryptonRibbon.RibbonStrings.NoColor = "Brak";
            this.kryptonRibbon.RibbonStrings.RecentColors = "Użuwane";
            this.kryptonRibbon.RibbonStrings.RecentDocuments = "";
            this.kryptonRibbon.RibbonStrings.ShowAboveRibbon = "Do góry";
            this.kryptonRibbon.RibbonStrings.ShowBelowRibbon = "Na dół";
            this.kryptonRibbon.RibbonStrings.ShowQATAboveRibbon = "Do góry";
            this.kryptonRibbon.RibbonStrings.ShowQATBelowRibbon = "Na dół";
            this.kryptonRibbon.RibbonStrings.StandardColors = "Standardowe";
            this.kryptonRibbon.RibbonStrings.ThemeColors = "Kolory";
            this.kryptonRibbon.RibbonStyles.GroupDialogButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonRibbon.RibbonStyles.QATButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonRibbon.RibbonStyles.ScrollerStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
                        this.TabBasicElements,
                        this.TabOperations,
                        this.TabSettings});
            this.kryptonRibbon.SelectedContext = null;
            this.kryptonRibbon.SelectedTab = this.TabBasicElements;
            this.kryptonRibbon.Size = new System.Drawing.Size(1270, 115);
            this.kryptonRibbon.StateCommon.RibbonGroupArea.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.kryptonRibbon.StateCommon.RibbonGroupArea.BackColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.kryptonRibbon.StateCommon.RibbonGroupArea.BackColor4 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.kryptonRibbon.StateCommon.RibbonGroupArea.BackColor5 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.kryptonRibbon.StateCommon.RibbonQATFullbar.BackColor1 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATFullbar.BackColor2 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATFullbar.BackColor3 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATFullbar.BackColor4 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATFullbar.BackColor5 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATMinibarActive.BackColor1 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATMinibarActive.BackColor2 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATMinibarActive.BackColor3 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATMinibarActive.BackColor4 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATMinibarActive.BackColor5 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATMinibarInactive.BackColor1 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATMinibarInactive.BackColor2 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATMinibarInactive.BackColor3 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATMinibarInactive.BackColor4 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATMinibarInactive.BackColor5 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATOverflow.BackColor1 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATOverflow.BackColor2 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATOverflow.BackColor3 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATOverflow.BackColor4 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.StateCommon.RibbonQATOverflow.BackColor5 = System.Drawing.Color.Transparent;
            this.kryptonRibbon.TabIndex = 1;
            // 
            // QATButtonUndo
            // 
            this.QATButtonUndo.Image = ((System.Drawing.Image)(resources.GetObject("QATButtonUndo.Image")));
            this.QATButtonUndo.Tag = "QATButtonUndo";
            this.QATButtonUndo.ToolTipImageTransparentColor = System.Drawing.Color.Transparent;
            this.QATButtonUndo.ToolTipTitle = "QATButtonUndoTip";
            this.QATButtonUndo.Click += new System.EventHandler(this.onQATButtonUndo_Click);
            // 
            // QATButtonRedo
            // 
            this.QATButtonRedo.Image = ((System.Drawing.Image)(resources.GetObject("QATButtonRedo.Image")));
            this.QATButtonRedo.Tag = "QATButtonRedo";
            this.QATButtonRedo.ToolTipTitle = "QATButtonRedoTip";
            this.QATButtonRedo.Click += new System.EventHandler(this.onQATButtonRedo_Click);
            // 
            // QATButtonCopy
            // 
            this.QATButtonCopy.Image = ((System.Drawing.Image)(resources.GetObject("QATButtonCopy.Image")));
            this.QATButtonCopy.Tag = "QATButtonCopy";
            this.QATButtonCopy.ToolTipImageTransparentColor = System.Drawing.Color.Transparent;
            this.QATButtonCopy.ToolTipTitle = "QATButtonCopyTip";
            this.QATButtonCopy.Click += new System.EventHandler(this.onQATButtonCopy_Click);
            // 
            // QATButtonCut
            // 
            this.QATButtonCut.Image = ((System.Drawing.Image)(resources.GetObject("QATButtonCut.Image")));
            this.QATButtonCut.Tag = "QATButtonCut";
            this.QATButtonCut.ToolTipImageTransparentColor = System.Drawing.Color.Transparent;
            this.QATButtonCut.ToolTipTitle = "QATButtonCutTip";
            this.QATButtonCut.Click += new System.EventHandler(this.onQATButtonCut_Click);
            // 
            // QATButtonPaste
            // 
            this.QATButtonPaste.Image = ((System.Drawing.Image)(resources.GetObject("QATButtonPaste.Image")));
            this.QATButtonPaste.Tag = "QATButtonPaste";
            this.QATButtonPaste.ToolTipTitle = "QATButtonPasteTip";
            this.QATButtonPaste.Click += new System.EventHandler(this.onQATButtonPaste_Click);
            // 
            // MainMenuNew
            // 
            this.MainMenuNew.Image = ((System.Drawing.Image)(resources.GetObject("MainMenuNew.Image")));
            this.MainMenuNew.Tag = "MainMenuNew";
            this.MainMenuNew.Text = "MainMenuNew";
            this.MainMenuNew.Click += new System.EventHandler(this.onMainMenuNew_Click);
            // 
            // MainMenuOpenFile
            // 
            this.MainMenuOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("MainMenuOpenFile.Image")));
            this.MainMenuOpenFile.Tag = "MainMenuOpenFile";
            this.MainMenuOpenFile.Text = "MainMenuOpenFile";
            this.MainMenuOpenFile.Click += new System.EventHandler(this.onMainMenuOpenFile_Click);
            // 
            // MainMenuSave
            // 
            this.MainMenuSave.Image = ((System.Drawing.Image)(resources.GetObject("MainMenuSave.Image")));
            this.MainMenuSave.Tag = "MainMenuSave";
            this.MainMenuSave.Text = "MainMenuSave";
            this.MainMenuSave.Click += new System.EventHandler(this.onMainMenuSave_Click);
            // 
            // MainMenuSaveAs
            // 
            this.MainMenuSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("MainMenuSaveAs.Image")));
            this.MainMenuSaveAs.Tag = "MainMenuSaveAs";
            this.MainMenuSaveAs.Text = "MainMenuSaveAs";
            this.MainMenuSaveAs.Click += new System.EventHandler(this.onMainMenuSaveAs_Click);
            // 
            // MainMenuExport
            // 
            this.MainMenuExport.Tag = "MainMenuExport";
            this.MainMenuExport.Text = "MainMenuExport";
            this.MainMenuExport.Click += new System.EventHandler(this.onMainMenuExport_Click);
            // 
            // MainMenuDrawWizard
            // 
            this.MainMenuDrawWizard.Tag = "MainMenuDrawWizard";
            this.MainMenuDrawWizard.Text = "MainMenuDrawWizard";
            this.MainMenuDrawWizard.Click += new System.EventHandler(this.onMainMenuDrawWizard_Click);
            // 
            // MainMenuStartEditor
            // 
            this.MainMenuStartEditor.Tag = "MainMenuStartEditor";
            this.MainMenuStartEditor.Text = "MainMenuStartEditor";
            this.MainMenuStartEditor.Click += new System.EventHandler(this.onMainMenuStartEditor_Click);
            // 
            // MainMenuPrint
            // 
            this.MainMenuPrint.Image = ((System.Drawing.Image)(resources.GetObject("MainMenuPrint.Image")));
            this.MainMenuPrint.Tag = "MainMenuPrint";
            this.MainMenuPrint.Text = "MainMenuPrint";
            this.MainMenuPrint.Click += new System.EventHandler(this.onContextMenuPrint_Click);
            // 
            // MainMenuOptions
            // 
            this.MainMenuOptions.Image = ((System.Drawing.Image)(resources.GetObject("MainMenuOptions.Image")));
            this.MainMenuOptions.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.kryptonContextMenuItems20});
            this.MainMenuOptions.Tag = "MainMenuOptions";
            this.MainMenuOptions.Text = "MainMenuOptions";
            // 
            // kryptonContextMenuItems20
            // 
            this.kryptonContextMenuItems20.ImageColumn = false;
            this.kryptonContextMenuItems20.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.MainMenuOptionsDiagramName,
                        this.MainMenuOptionsPalettes});
            // 
            // MainMenuOptionsDiagramName
            // 
            this.MainMenuOptionsDiagramName.Tag = "MainMenuOptionsDiagramName";
            this.MainMenuOptionsDiagramName.Text = "MainMenuOptionsDiagramName";
            this.MainMenuOptionsDiagramName.Click += new System.EventHandler(this.onContextMenuPageRename_Click);
            // 
            // MainMenuOptionsPalettes
            // 
            this.MainMenuOptionsPalettes.Tag = "MainMenuOptionsPalettes";
            this.MainMenuOptionsPalettes.Text = "MainMenuOptionsPalettes";
            this.MainMenuOptionsPalettes.Click += new System.EventHandler(this.onMainMenuOptionsPalettes_Click);
            // 
            // MainMenuProgram
            // 
            this.MainMenuProgram.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.kryptonContextMenuItems12});
            this.MainMenuProgram.Tag = "MainMenuProgram";
            this.MainMenuProgram.Text = "MainMenuProgram";
            // 
            // kryptonContextMenuItems12
            // 
            this.kryptonContextMenuItems12.ImageColumn = false;
            this.kryptonContextMenuItems12.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.MainMenuManual,
                        this.MainMenuHotkeys,
                        this.MainMenuReportBug,
                        this.MainMenuRegistration,
                        this.MainMenuAbout,
                        this.MainMenuUpdate});
            // 
            // MainMenuManual
            // 
            this.MainMenuManual.Tag = "MainMenuManual";
            this.MainMenuManual.Text = "MainMenuManual";
            this.MainMenuManual.Click += new System.EventHandler(this.MainMenuManual_Click);
            // 
            // MainMenuHotkeys
            // 
            this.MainMenuHotkeys.Tag = "MainMenuHotkeys";
            this.MainMenuHotkeys.Text = "MainMenuHotkeys";
            this.MainMenuHotkeys.Click += new System.EventHandler(this.onMainMenuHotkeys_Click);
            // 
            // MainMenuReportBug
            // 
            this.MainMenuReportBug.Tag = "MainMenuReportBug";
            this.MainMenuReportBug.Text = "MainMenuReportBug";
            this.MainMenuReportBug.Click += new System.EventHandler(this.MainMenuReportBug_Click);
            // 
            // MainMenuRegistration
            // 
            this.MainMenuRegistration.Tag = "MainMenuRegistration";
            this.MainMenuRegistration.Text = "MainMenuRegistration";
            this.MainMenuRegistration.Click += new System.EventHandler(this.onMainMenuRegistration_Click);
            // 
            // MainMenuAbout
            // 
            this.MainMenuAbout.Tag = "MainMenuAbout";
            this.MainMenuAbout.Text = "MainMenuAbout";
            this.MainMenuAbout.Click += new System.EventHandler(this.MainMenuAbout_Click);
            // 
            // MainMenuUpdate
            // 
            this.MainMenuUpdate.Tag = "MainMenuUpdate";
            this.MainMenuUpdate.Text = "MainMenuUpdate";
            this.MainMenuUpdate.Click += new System.EventHandler(this.onMainMenuUpdate_Click);
            // 
            // TabBasicElements
            // 
            this.TabBasicElements.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
                        this.GroupMainTools,
                        this.GroupTools,
                        this.GroupColors,
                        this.GroupFilling,
                        this.GroupLineProp,
                        this.GroupText,
                        this.GroupHistory});
            this.TabBasicElements.KeyTip = "W";
            this.TabBasicElements.Text = "TabBasicElements";
            // 
            // GroupMainTools
            // 
            this.GroupMainTools.DialogBoxLauncher = false;
            this.GroupMainTools.Image = ((System.Drawing.Image)(resources.GetObject("GroupMainTools.Image")));
            this.GroupMainTools.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupTriple6,
                        this.kryptonRibbonGroupTriple7});
            this.GroupMainTools.Tag = "GroupMainTools";
            this.GroupMainTools.TextLine1 = "GroupMainTools";
            // 
            // kryptonRibbonGroupTriple6
            // 
            this.kryptonRibbonGroupTriple6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonSelectTool,
                        this.ButtonPanTool,
                        this.ButtonZoomTool});
            // 
            // ButtonSelectTool
            // 
            this.ButtonSelectTool.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonSelectTool.ImageLarge")));
            this.ButtonSelectTool.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonSelectTool.ImageSmall")));
            this.ButtonSelectTool.KeyTip = "A";
            this.ButtonSelectTool.Tag = "ButtonSelectTool";
            this.ButtonSelectTool.TextLine1 = "ButtonSelectTool";
            this.ButtonSelectTool.Click += new System.EventHandler(this.onButtonSelectTool_Click);
            // 
            // ButtonPanTool
            // 
            this.ButtonPanTool.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonPanTool.ImageLarge")));
            this.ButtonPanTool.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonPanTool.ImageSmall")));
            this.ButtonPanTool.KeyTip = "S";
            this.ButtonPanTool.Tag = "ButtonPanTool";
            this.ButtonPanTool.TextLine1 = "ButtonPanTool";
            this.ButtonPanTool.ToolTipBody = "Pan tool";
            this.ButtonPanTool.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.ButtonPanTool.Click += new System.EventHandler(this.onButtonPanTool_Click);
            // 
            // ButtonZoomTool
            // 
            this.ButtonZoomTool.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonZoomTool.ImageLarge")));
            this.ButtonZoomTool.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonZoomTool.ImageSmall")));
            this.ButtonZoomTool.KeyTip = "Z";
            this.ButtonZoomTool.Tag = "ButtonZoomTool";
            this.ButtonZoomTool.TextLine1 = "ButtonZoomTool";
            this.ButtonZoomTool.Click += new System.EventHandler(this.onButtonZoomTool_Click);
            // 
            // kryptonRibbonGroupTriple7
            // 
            this.kryptonRibbonGroupTriple7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonBitmapTool,
                        this.ButtonTextTool});
            // 
            // ButtonBitmapTool
            // 
            this.ButtonBitmapTool.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonBitmapTool.ImageLarge")));
            this.ButtonBitmapTool.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonBitmapTool.ImageSmall")));
            this.ButtonBitmapTool.KeyTip = "D";
            this.ButtonBitmapTool.Tag = "ButtonBitmapTool";
            this.ButtonBitmapTool.TextLine1 = "ButtonBitmapTool";
            this.ButtonBitmapTool.Click += new System.EventHandler(this.onButtonBitmapTool_Click);
            // 
            // ButtonTextTool
            // 
            this.ButtonTextTool.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonTextTool.ImageLarge")));
            this.ButtonTextTool.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonTextTool.ImageSmall")));
            this.ButtonTextTool.KeyTip = "F";
            this.ButtonTextTool.Tag = "ButtonTextTool";
            this.ButtonTextTool.TextLine1 = "ButtonTextTool";
            this.ButtonTextTool.Click += new System.EventHandler(this.onButtonTextTool_Click);
            // 
            // GroupTools
            // 
            this.GroupTools.DialogBoxLauncher = false;
            this.GroupTools.Image = ((System.Drawing.Image)(resources.GetObject("GroupTools.Image")));
            this.GroupTools.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupTriple24});
            this.GroupTools.Tag = "GroupTools";
            this.GroupTools.TextLine1 = "GroupTools";
            // 
            // kryptonRibbonGroupTriple24
            // 
            this.kryptonRibbonGroupTriple24.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonLines,
                        this.ButtonShapes,
                        this.ButtonCurves});
            // 
            // ButtonLines
            // 
            this.ButtonLines.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.ButtonLines.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonLines.ImageLarge")));
            this.ButtonLines.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonLines.ImageSmall")));
            this.ButtonLines.KeyTip = "G";
            this.ButtonLines.KryptonContextMenu = this.ContextMenuLines;
            this.ButtonLines.Tag = "ButtonLines";
            this.ButtonLines.TextLine1 = "ButtonLines";
            this.ButtonLines.Click += new System.EventHandler(this.onButtonLines_Click);
            // 
            // ContextMenuLines
            // 
            this.ContextMenuLines.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuLinesItems});
            this.ContextMenuLines.Tag = "ContextMenuLines";
            // 
            // ContextMenuLinesItems
            // 
            this.ContextMenuLinesItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuLinesLine,
                        this.ContextMenuLinesPolyline,
                        this.ContextMenuLinesOrthogonal,
                        this.ContextMenuLinesPointer,
                        this.ContextMenuLinesRuler,
                        this.ContextMenuLinesPencil});
            // 
            // ContextMenuLinesLine
            // 
            this.ContextMenuLinesLine.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuLinesLine.Image")));
            this.ContextMenuLinesLine.Tag = "ContextMenuLinesLine";
            this.ContextMenuLinesLine.Text = "ContextMenuLinesLine";
            this.ContextMenuLinesLine.Click += new System.EventHandler(this.onButtonCustomLineTool_Click);
            // 
            // ContextMenuLinesPolyline
            // 
            this.ContextMenuLinesPolyline.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuLinesPolyline.Image")));
            this.ContextMenuLinesPolyline.Tag = "ContextMenuLinesPolyline";
            this.ContextMenuLinesPolyline.Text = "ContextMenuLinesPolyline";
            this.ContextMenuLinesPolyline.Click += new System.EventHandler(this.onButtonCustomPolyLineTool_Click);
            // 
            // ContextMenuLinesOrthogonal
            // 
            this.ContextMenuLinesOrthogonal.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuLinesOrthogonal.Image")));
            this.ContextMenuLinesOrthogonal.Tag = "ContextMenuLinesOrthogonal";
            this.ContextMenuLinesOrthogonal.Text = "ContextMenuLinesOrthogonal";
            this.ContextMenuLinesOrthogonal.Click += new System.EventHandler(this.onButtonOrthogonalLine_Click);
            // 
            // ContextMenuLinesPointer
            // 
            this.ContextMenuLinesPointer.Image = global::Schematic2.Properties.Resources.ContextMenuLinesRuler2;
            this.ContextMenuLinesPointer.Tag = "ContextMenuLinesPointer";
            this.ContextMenuLinesPointer.Text = "ContextMenuLinesPointer";
            this.ContextMenuLinesPointer.Click += new System.EventHandler(this.onButtonCustomPointerTool_Click);
            // 
            // ContextMenuLinesRuler
            // 
            this.ContextMenuLinesRuler.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuLinesRuler.Image")));
            this.ContextMenuLinesRuler.Tag = "ContextMenuLinesRuler";
            this.ContextMenuLinesRuler.Text = "ContextMenuLinesRuler";
            this.ContextMenuLinesRuler.Click += new System.EventHandler(this.onButtonRuler_Click);
            // 
            // ContextMenuLinesPencil
            // 
            this.ContextMenuLinesPencil.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuLinesPencil.Image")));
            this.ContextMenuLinesPencil.Tag = "ContextMenuLinesPencil";
            this.ContextMenuLinesPencil.Text = "ContextMenuLinesPencil";
            this.ContextMenuLinesPencil.Click += new System.EventHandler(this.onButtonCustomPencilTool_Click);
            // 
            // ButtonShapes
            // 
            this.ButtonShapes.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.ButtonShapes.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonShapes.ImageLarge")));
            this.ButtonShapes.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonShapes.ImageSmall")));
            this.ButtonShapes.KeyTip = "H";
            this.ButtonShapes.KryptonContextMenu = this.ContextMenuShapes;
            this.ButtonShapes.Tag = "ButtonShapes";
            this.ButtonShapes.TextLine1 = "ButtonShapes";
            this.ButtonShapes.Click += new System.EventHandler(this.onButtonShapes_Click);
            // 
            // ContextMenuShapes
            // 
            this.ContextMenuShapes.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuShapesItems});
            this.ContextMenuShapes.Tag = "ContextMenuShapes";
            // 
            // ContextMenuShapesItems
            // 
            this.ContextMenuShapesItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuShapesRectangle,
                        this.ContextMenuShapesRoundedRectangle,
                        this.ContextMenuShapesEllipse,
                        this.ContextMenuShapesPolygon,
                        this.ContextMenuShapesClosedCurve});
            // 
            // ContextMenuShapesRectangle
            // 
            this.ContextMenuShapesRectangle.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuShapesRectangle.Image")));
            this.ContextMenuShapesRectangle.Tag = "ContextMenuShapesRectangle";
            this.ContextMenuShapesRectangle.Text = "ContextMenuShapesRectangle";
            this.ContextMenuShapesRectangle.Click += new System.EventHandler(this.onButtonCustomRectangleTool_Click);
            // 
            // ContextMenuShapesRoundedRectangle
            // 
            this.ContextMenuShapesRoundedRectangle.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuShapesRoundedRectangle.Image")));
            this.ContextMenuShapesRoundedRectangle.Tag = "ContextMenuShapesRoundedRectangle";
            this.ContextMenuShapesRoundedRectangle.Text = "ContextMenuShapesRoundedRectangle";
            this.ContextMenuShapesRoundedRectangle.Click += new System.EventHandler(this.onButtonCustomRoundRectTool_Click);
            // 
            // ContextMenuShapesEllipse
            // 
            this.ContextMenuShapesEllipse.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuShapesEllipse.Image")));
            this.ContextMenuShapesEllipse.Tag = "ContextMenuShapesEllipse";
            this.ContextMenuShapesEllipse.Text = "ContextMenuShapesEllipse";
            this.ContextMenuShapesEllipse.Click += new System.EventHandler(this.onButtonCustomEllipseTool_Click);
            // 
            // ContextMenuShapesPolygon
            // 
            this.ContextMenuShapesPolygon.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuShapesPolygon.Image")));
            this.ContextMenuShapesPolygon.Tag = "ContextMenuShapesPolygon";
            this.ContextMenuShapesPolygon.Text = "ContextMenuShapesPolygon";
            this.ContextMenuShapesPolygon.Click += new System.EventHandler(this.onButtonCustomPolygonTool_Click);
            // 
            // ContextMenuShapesClosedCurve
            // 
            this.ContextMenuShapesClosedCurve.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuShapesClosedCurve.Image")));
            this.ContextMenuShapesClosedCurve.Tag = "ContextMenuShapesClosedCurve";
            this.ContextMenuShapesClosedCurve.Text = "ContextMenuShapesClosedCurve";
            this.ContextMenuShapesClosedCurve.Click += new System.EventHandler(this.onButtonClosedCurveTool_Click);
            // 
            // ButtonCurves
            // 
            this.ButtonCurves.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.ButtonCurves.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonCurves.ImageLarge")));
            this.ButtonCurves.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonCurves.ImageSmall")));
            this.ButtonCurves.KeyTip = "J";
            this.ButtonCurves.KryptonContextMenu = this.ContextMenuCurves;
            this.ButtonCurves.Tag = "ButtonCurves";
            this.ButtonCurves.TextLine1 = "ButtonCurves";
            this.ButtonCurves.Click += new System.EventHandler(this.onButtonCurves_Click);
            // 
            // ContextMenuCurves
            // 
            this.ContextMenuCurves.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuCurvesItems});
            this.ContextMenuCurves.Tag = "ContextMenuCurves";
            // 
            // ContextMenuCurvesItems
            // 
            this.ContextMenuCurvesItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuCurvesCurve,
                        this.ContextMenuCurvesArc,
                        this.ContextMenuCurvesSemiCircle,
                        this.ContextMenuCurvesBezier});
            // 
            // ContextMenuCurvesCurve
            // 
            this.ContextMenuCurvesCurve.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuCurvesCurve.Image")));
            this.ContextMenuCurvesCurve.Tag = "ContextMenuCurvesCurve";
            this.ContextMenuCurvesCurve.Text = "ContextMenuCurvesCurve";
            this.ContextMenuCurvesCurve.Click += new System.EventHandler(this.onButtonCustomCurveTool_Click);
            // 
            // ContextMenuCurvesArc
            // 
            this.ContextMenuCurvesArc.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuCurvesArc.Image")));
            this.ContextMenuCurvesArc.Tag = "ContextMenuCurvesArc";
            this.ContextMenuCurvesArc.Text = "ContextMenuCurvesArc";
            this.ContextMenuCurvesArc.Click += new System.EventHandler(this.onButtonCustomArcTool_Click);
            // 
            // ContextMenuCurvesSemiCircle
            // 
            this.ContextMenuCurvesSemiCircle.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuCurvesSemiCircle.Image")));
            this.ContextMenuCurvesSemiCircle.Tag = "ContextMenuCurvesSemiCircle";
            this.ContextMenuCurvesSemiCircle.Text = "ContextMenuCurvesSemiCircle";
            this.ContextMenuCurvesSemiCircle.Click += new System.EventHandler(this.onButtonCustomSemiCircle_Click);
            // 
            // ContextMenuCurvesBezier
            // 
            this.ContextMenuCurvesBezier.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuCurvesBezier.Image")));
            this.ContextMenuCurvesBezier.Tag = "ContextMenuCurvesBezier";
            this.ContextMenuCurvesBezier.Text = "ContextMenuCurvesBezier";
            this.ContextMenuCurvesBezier.Click += new System.EventHandler(this.onButtonCustomBezierTool_Click);
            // 
            // GroupColors
            // 
            this.GroupColors.DialogBoxLauncher = false;
            this.GroupColors.Image = ((System.Drawing.Image)(resources.GetObject("GroupColors.Image")));
            this.GroupColors.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupTriple5});
            this.GroupColors.Tag = "GroupColors";
            this.GroupColors.TextLine1 = "GroupColors";
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.kryptonRibbonGroupCustomControl1,
                        this.kryptonRibbonGroupCustomControl2});
            this.kryptonRibbonGroupTriple5.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // kryptonRibbonGroupCustomControl1
            // 
            this.kryptonRibbonGroupCustomControl1.CustomControl = this.ButtonLineColor;
            // 
            // ButtonLineColor
            // 
            this.ButtonLineColor.AutoSize = true;
            this.ButtonLineColor.DropDownPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Bottom;
            this.ButtonLineColor.Location = new System.Drawing.Point(880, 4);
            this.ButtonLineColor.Name = "ButtonLineColor";
            this.ButtonLineColor.SelectedColor = System.Drawing.Color.MediumBlue;
            this.ButtonLineColor.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.ButtonLineColor.Size = new System.Drawing.Size(99, 61);
            this.ButtonLineColor.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ButtonLineColor.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.ButtonLineColor.Strings.MoreColors = "&Więcej...";
            this.ButtonLineColor.Strings.NoColor = "&Brak";
            this.ButtonLineColor.Strings.RecentColors = "Użuwane";
            this.ButtonLineColor.Strings.StandardColors = "Standardowe";
            this.ButtonLineColor.Strings.ThemeColors = "Kolory";
            this.ButtonLineColor.TabIndex = 4;
            this.ButtonLineColor.TabStop = false;
            this.ButtonLineColor.Tag = "ButtonLineColor";
            this.ButtonLineColor.Values.Image = ((System.Drawing.Image)(resources.GetObject("ButtonLineColor.Values.Image")));
            this.ButtonLineColor.Values.Text = "ButtonLineColor";
            this.ButtonLineColor.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.onButtonLineColor_SelectedColorChanged);
            this.ButtonLineColor.Click += new System.EventHandler(this.onButtonLineColor_Click);
            // 
            // kryptonRibbonGroupCustomControl2
            // 
            this.kryptonRibbonGroupCustomControl2.CustomControl = this.ButtonFillColor;
            // 
            // ButtonFillColor
            // 
            this.ButtonFillColor.AutoSize = true;
            this.ButtonFillColor.DropDownPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Bottom;
            this.ButtonFillColor.Location = new System.Drawing.Point(982, 4);
            this.ButtonFillColor.Name = "ButtonFillColor";
            this.ButtonFillColor.SelectedColor = System.Drawing.Color.MediumBlue;
            this.ButtonFillColor.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.ButtonFillColor.Size = new System.Drawing.Size(92, 61);
            this.ButtonFillColor.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.ButtonFillColor.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.ButtonFillColor.Strings.MoreColors = "&Więcej...";
            this.ButtonFillColor.Strings.NoColor = "&Brak";
            this.ButtonFillColor.Strings.RecentColors = "Używane";
            this.ButtonFillColor.Strings.StandardColors = "Standardowe";
            this.ButtonFillColor.Strings.ThemeColors = "Kolory";
            this.ButtonFillColor.TabIndex = 4;
            this.ButtonFillColor.TabStop = false;
            this.ButtonFillColor.Tag = "ButtonFillColor";
            this.ButtonFillColor.Values.Image = ((System.Drawing.Image)(resources.GetObject("ButtonFillColor.Values.Image")));
            this.ButtonFillColor.Values.Text = "ButtonFillColor";
            this.ButtonFillColor.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.onButtonFillColor_SelectedColorChanged);
            this.ButtonFillColor.Click += new System.EventHandler(this.onButtonFillColor_Click);
            // 
            // GroupFilling
            // 
            this.GroupFilling.DialogBoxLauncher = false;
            this.GroupFilling.Image = ((System.Drawing.Image)(resources.GetObject("GroupFilling.Image")));
            this.GroupFilling.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupLines1});
            this.GroupFilling.Tag = "GroupFilling";
            this.GroupFilling.TextLine1 = "GroupFilling";
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.FillingStyleComboBox,
                        this.kryptonRibbonGroupCustomControl4});
            // 
            // FillingStyleComboBox
            // 
            this.FillingStyleComboBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
                        this.ButtonNoForeFilling});
            this.FillingStyleComboBox.DisplayMember = "none";
            this.FillingStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FillingStyleComboBox.DropDownWidth = 121;
            this.FillingStyleComboBox.FormattingEnabled = false;
            this.FillingStyleComboBox.ItemHeight = 15;
            this.FillingStyleComboBox.KeyTip = "K";
            this.FillingStyleComboBox.MinimumSize = new System.Drawing.Size(130, 0);
            this.FillingStyleComboBox.Text = "";
            this.FillingStyleComboBox.ValueMember = "none";
            this.FillingStyleComboBox.DropDown += new System.EventHandler(this.onFillingStyleComboBox_DropDown);
            this.FillingStyleComboBox.SelectedValueChanged += new System.EventHandler(this.onFillingStyleComboBox_SelectedValueChanged);
            // 
            // ButtonNoForeFilling
            // 
            this.ButtonNoForeFilling.Text = "X";
            this.ButtonNoForeFilling.UniqueName = "CC1EE18B552B4C2CC4AED1D3C5E3E98E";
            this.ButtonNoForeFilling.Click += new System.EventHandler(this.onButtonNoForeFilling_Click);
            // 
            // kryptonRibbonGroupCustomControl4
            // 
            this.kryptonRibbonGroupCustomControl4.CustomControl = this.ButtonFillForeColor;
            // 
            // ButtonFillForeColor
            // 
            this.ButtonFillForeColor.AutoSize = true;
            this.ButtonFillForeColor.Location = new System.Drawing.Point(1166, 40);
            this.ButtonFillForeColor.MinimumSize = new System.Drawing.Size(130, 0);
            this.ButtonFillForeColor.Name = "ButtonFillForeColor";
            this.ButtonFillForeColor.SchemeThemes = ComponentFactory.Krypton.Toolkit.ColorScheme.None;
            this.ButtonFillForeColor.SelectedColor = System.Drawing.Color.MediumBlue;
            this.ButtonFillForeColor.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.ButtonFillForeColor.Size = new System.Drawing.Size(145, 24);
            this.ButtonFillForeColor.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.ButtonFillForeColor.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.ButtonFillForeColor.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.ButtonFillForeColor.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.ButtonFillForeColor.StateCommon.Content.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Hide;
            this.ButtonFillForeColor.Strings.MoreColors = "&Więcej...";
            this.ButtonFillForeColor.Strings.NoColor = "&Brak";
            this.ButtonFillForeColor.Strings.RecentColors = "Użuwane";
            this.ButtonFillForeColor.Strings.StandardColors = "Standardowe";
            this.ButtonFillForeColor.Strings.ThemeColors = "Kolory";
            this.ButtonFillForeColor.TabIndex = 6;
            this.ButtonFillForeColor.TabStop = false;
            this.ButtonFillForeColor.Tag = "ButtonFillForeColor";
            this.ButtonFillForeColor.Values.Image = ((System.Drawing.Image)(resources.GetObject("ButtonFillForeColor.Values.Image")));
            this.ButtonFillForeColor.Values.Text = "ButtonFillForeColor";
            this.ButtonFillForeColor.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.onButtonFillForeColor_SelectedColorChanged);
            this.ButtonFillForeColor.Click += new System.EventHandler(this.onButtonFillForeColor_Click);
            // 
            // GroupLineProp
            // 
            this.GroupLineProp.DialogBoxLauncher = false;
            this.GroupLineProp.Image = ((System.Drawing.Image)(resources.GetObject("GroupLineProp.Image")));
            this.GroupLineProp.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupLines2});
            this.GroupLineProp.Tag = "GroupLineProp";
            this.GroupLineProp.TextLine1 = "GroupLineProp";
            // 
            // kryptonRibbonGroupLines2
            // 
            this.kryptonRibbonGroupLines2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.NumLineWidth,
                        this.ButtonLineStyles});
            // 
            // NumLineWidth
            // 
            this.NumLineWidth.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
                        this.ButtonSetLineWidth});
            this.NumLineWidth.KeyTip = "L";
            this.NumLineWidth.Maximum = new decimal(new int[] {
                        99,
                        0,
                        0,
                        0});
            this.NumLineWidth.MaximumSize = new System.Drawing.Size(80, 0);
            this.NumLineWidth.Minimum = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.NumLineWidth.MinimumSize = new System.Drawing.Size(40, 0);
            this.NumLineWidth.Tag = "NumLineWidth";
            this.NumLineWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumLineWidth.Value = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.NumLineWidth.ValueChanged += new System.EventHandler(this.onNumLineWidth_ValueChanged);
            // 
            // ButtonSetLineWidth
            // 
            this.ButtonSetLineWidth.Tag = "ButtonSetLineWidth";
            this.ButtonSetLineWidth.Text = "ButtonSetLineWidth";
            this.ButtonSetLineWidth.UniqueName = "440E10CF297241CFED8AF70767D7F598";
            this.ButtonSetLineWidth.Click += new System.EventHandler(this.onButtonSetLineWidth_Click);
            // 
            // ButtonLineStyles
            // 
            this.ButtonLineStyles.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.ButtonLineStyles.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonLineStyles.ImageLarge")));
            this.ButtonLineStyles.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonLineStyles.ImageSmall")));
            this.ButtonLineStyles.KryptonContextMenu = this.ContextMenuLineStyles;
            this.ButtonLineStyles.TextLine1 = " ";
            this.ButtonLineStyles.Click += new System.EventHandler(this.onButtonLineStyles_Click);
            // 
            // ContextMenuLineStyles
            // 
            this.ContextMenuLineStyles.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuItemsLineStyles});
            this.ContextMenuLineStyles.Tag = "ContextMenuLineStyles";
            // 
            // ContextMenuItemsLineStyles
            // 
            this.ContextMenuItemsLineStyles.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuItemsLineStyleSolid,
                        this.ContextMenuItemsLineStyleDot,
                        this.ContextMenuItemsLineStyleDashDot,
                        this.ContextMenuItemsLineStyleDash});
            this.ContextMenuItemsLineStyles.StandardStyle = false;
            // 
            // ContextMenuItemsLineStyleSolid
            // 
            this.ContextMenuItemsLineStyleSolid.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuItemsLineStyleSolid.Image")));
            this.ContextMenuItemsLineStyleSolid.Text = " ";
            this.ContextMenuItemsLineStyleSolid.Click += new System.EventHandler(this.onContextMenuItemsLineStyleSolid_Click);
            // 
            // ContextMenuItemsLineStyleDot
            // 
            this.ContextMenuItemsLineStyleDot.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuItemsLineStyleDot.Image")));
            this.ContextMenuItemsLineStyleDot.Text = "";
            this.ContextMenuItemsLineStyleDot.Click += new System.EventHandler(this.onContextMenuItemsLineStyleDot_Click);
            // 
            // ContextMenuItemsLineStyleDashDot
            // 
            this.ContextMenuItemsLineStyleDashDot.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuItemsLineStyleDashDot.Image")));
            this.ContextMenuItemsLineStyleDashDot.Text = " ";
            this.ContextMenuItemsLineStyleDashDot.Click += new System.EventHandler(this.onContextMenuItemsLineStyleDashDot_Click);
            // 
            // ContextMenuItemsLineStyleDash
            // 
            this.ContextMenuItemsLineStyleDash.Image = ((System.Drawing.Image)(resources.GetObject("ContextMenuItemsLineStyleDash.Image")));
            this.ContextMenuItemsLineStyleDash.Text = " ";
            this.ContextMenuItemsLineStyleDash.Click += new System.EventHandler(this.ContextMenuItemsLineStyleDash_Click);
            // 
            // GroupText
            // 
            this.GroupText.DialogBoxLauncher = false;
            this.GroupText.Image = ((System.Drawing.Image)(resources.GetObject("GroupText.Image")));
            this.GroupText.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupLines3});
            this.GroupText.Tag = "GroupText";
            this.GroupText.TextLine1 = "GroupText";
            // 
            // kryptonRibbonGroupLines3
            // 
            this.kryptonRibbonGroupLines3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ComboBoxFontFamilies,
                        this.NumericUpDownFontSize,
                        this.ButtonTextBold,
                        this.ButtonTextItalic,
                        this.ButtonTextUnderlined,
                        this.ButtonTextJustifyLeft,
                        this.ButtonTextJustifyCenter,
                        this.ButtonTextJustifyRight,
                        this.ButtonTextColor});
            // 
            // ComboBoxFontFamilies
            // 
            this.ComboBoxFontFamilies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxFontFamilies.DropDownWidth = 121;
            this.ComboBoxFontFamilies.FormattingEnabled = false;
            this.ComboBoxFontFamilies.ItemHeight = 15;
            this.ComboBoxFontFamilies.KeyTip = ";";
            this.ComboBoxFontFamilies.MaximumSize = new System.Drawing.Size(200, 0);
            this.ComboBoxFontFamilies.MinimumSize = new System.Drawing.Size(200, 0);
            this.ComboBoxFontFamilies.Text = "";
            this.ComboBoxFontFamilies.SelectedValueChanged += new System.EventHandler(this.onComboBoxFontFamilies_SelectedValueChanged);
            // 
            // NumericUpDownFontSize
            // 
            this.NumericUpDownFontSize.KeyTip = "\'";
            this.NumericUpDownFontSize.Maximum = new decimal(new int[] {
                        76,
                        0,
                        0,
                        0});
            this.NumericUpDownFontSize.MaximumSize = new System.Drawing.Size(40, 0);
            this.NumericUpDownFontSize.Minimum = new decimal(new int[] {
                        8,
                        0,
                        0,
                        0});
            this.NumericUpDownFontSize.MinimumSize = new System.Drawing.Size(40, 0);
            this.NumericUpDownFontSize.Value = new decimal(new int[] {
                        14,
                        0,
                        0,
                        0});
            this.NumericUpDownFontSize.ValueChanged += new System.EventHandler(this.onNumericUpDownFontSize_ValueChanged);
            // 
            // ButtonTextBold
            // 
            this.ButtonTextBold.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.ButtonTextBold.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonTextBold.ImageLarge")));
            this.ButtonTextBold.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonTextBold.ImageSmall")));
            this.ButtonTextBold.KeyTip = "Z";
            this.ButtonTextBold.TextLine1 = " ";
            this.ButtonTextBold.Click += new System.EventHandler(this.onButtonTextBold_Click);
            // 
            // ButtonTextItalic
            // 
            this.ButtonTextItalic.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.ButtonTextItalic.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonTextItalic.ImageLarge")));
            this.ButtonTextItalic.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonTextItalic.ImageSmall")));
            this.ButtonTextItalic.KeyTip = "X";
            this.ButtonTextItalic.TextLine1 = " ";
            this.ButtonTextItalic.Click += new System.EventHandler(this.onButtonTextItalic_Click);
            // 
            // ButtonTextUnderlined
            // 
            this.ButtonTextUnderlined.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.ButtonTextUnderlined.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonTextUnderlined.ImageLarge")));
            this.ButtonTextUnderlined.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonTextUnderlined.ImageSmall")));
            this.ButtonTextUnderlined.KeyTip = "C";
            this.ButtonTextUnderlined.TextLine1 = " ";
            this.ButtonTextUnderlined.Click += new System.EventHandler(this.onButtonTextUnderlined_Click);
            // 
            // ButtonTextJustifyLeft
            // 
            this.ButtonTextJustifyLeft.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.ButtonTextJustifyLeft.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonTextJustifyLeft.ImageSmall")));
            this.ButtonTextJustifyLeft.TextLine1 = " ";
            this.ButtonTextJustifyLeft.Click += new System.EventHandler(this.onButtonTextJustifyLeft_Click);
            // 
            // ButtonTextJustifyCenter
            // 
            this.ButtonTextJustifyCenter.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.ButtonTextJustifyCenter.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonTextJustifyCenter.ImageSmall")));
            this.ButtonTextJustifyCenter.KeyTip = "N";
            this.ButtonTextJustifyCenter.TextLine1 = " ";
            this.ButtonTextJustifyCenter.Click += new System.EventHandler(this.onButtonTextJustifyCenter_Click);
            // 
            // ButtonTextJustifyRight
            // 
            this.ButtonTextJustifyRight.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.ButtonTextJustifyRight.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonTextJustifyRight.ImageSmall")));
            this.ButtonTextJustifyRight.KeyTip = "M";
            this.ButtonTextJustifyRight.TextLine1 = " ";
            this.ButtonTextJustifyRight.Click += new System.EventHandler(this.onButtonTextJustifyRight_Click);
            // 
            // ButtonTextColor
            // 
            this.ButtonTextColor.KeyTip = ",";
            this.ButtonTextColor.RecentColors = new System.Drawing.Color[0];
            this.ButtonTextColor.SelectedColor = System.Drawing.Color.Black;
            this.ButtonTextColor.TextLine1 = "";
            this.ButtonTextColor.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.onButtonTextColor_SelectedColorChanged);
            // 
            // GroupHistory
            // 
            this.GroupHistory.DialogBoxLauncher = false;
            this.GroupHistory.Image = ((System.Drawing.Image)(resources.GetObject("GroupHistory.Image")));
            this.GroupHistory.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupTriple2});
            this.GroupHistory.Tag = "GroupHistory";
            this.GroupHistory.TextLine1 = "GroupHistory";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.GroupLastSymbols});
            // 
            // GroupLastSymbols
            // 
            this.GroupLastSymbols.CustomControl = this.GroupPaletteHistory;
            // 
            // GroupPaletteHistory
            // 
            this.GroupPaletteHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.GroupPaletteHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GroupPaletteHistory.ButtonView = true;
            this.GroupPaletteHistory.FlatLook = true;
            this.GroupPaletteHistory.FlowView = true;
            this.GroupPaletteHistory.HighlightItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(227)))), ((int)(((byte)(149)))));
            this.GroupPaletteHistory.IntegratedScrolling = true;
            this.GroupPaletteHistory.Location = new System.Drawing.Point(1847, 4);
            this.GroupPaletteHistory.Name = "GroupPaletteHistory";
            this.GroupPaletteHistory.SelectedHighlightItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(115)))));
            this.GroupPaletteHistory.SelectedItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(184)))));
            this.GroupPaletteHistory.ShowToolTips = true;
            this.GroupPaletteHistory.Size = new System.Drawing.Size(220, 61);
            this.GroupPaletteHistory.TabIndex = 0;
            this.GroupPaletteHistory.TabStop = false;
            this.GroupPaletteHistory.Text = "paletteGroupView1";
            this.GroupPaletteHistory.NodeSelected += new Syncfusion.Windows.Forms.Diagram.Controls.NodeEventHandler(this.onPaletteHistory_NodeSelected);
            // 
            // TabOperations
            // 
            this.TabOperations.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
                        this.GroupRotate,
                        this.GroupNode,
                        this.GroupAlign,
                        this.GroupLayout});
            this.TabOperations.KeyTip = "E";
            this.TabOperations.Text = "TabOperations";
            // 
            // GroupRotate
            // 
            this.GroupRotate.DialogBoxLauncher = false;
            this.GroupRotate.Image = ((System.Drawing.Image)(resources.GetObject("GroupRotate.Image")));
            this.GroupRotate.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupTriple14,
                        this.kryptonRibbonGroupTriple15});
            this.GroupRotate.Tag = "GroupRotate";
            this.GroupRotate.TextLine1 = "GroupRotate";
            // 
            // kryptonRibbonGroupTriple14
            // 
            this.kryptonRibbonGroupTriple14.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonRotateLeft,
                        this.ButtonRotateRight,
                        this.ButtonFlipVertical});
            // 
            // ButtonRotateLeft
            // 
            this.ButtonRotateLeft.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonRotateLeft.ImageLarge")));
            this.ButtonRotateLeft.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonRotateLeft.ImageSmall")));
            this.ButtonRotateLeft.KeyTip = "A";
            this.ButtonRotateLeft.Tag = "ButtonRotateLeft";
            this.ButtonRotateLeft.TextLine1 = "ButtonRotateLeft";
            this.ButtonRotateLeft.Click += new System.EventHandler(this.onButtonRotateLeft_Click);
            // 
            // ButtonRotateRight
            // 
            this.ButtonRotateRight.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonRotateRight.ImageLarge")));
            this.ButtonRotateRight.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonRotateRight.ImageSmall")));
            this.ButtonRotateRight.KeyTip = "S";
            this.ButtonRotateRight.Tag = "ButtonRotateRight";
            this.ButtonRotateRight.TextLine1 = "ButtonRotateRight";
            this.ButtonRotateRight.Click += new System.EventHandler(this.onButtonRotateRight_Click);
            // 
            // ButtonFlipVertical
            // 
            this.ButtonFlipVertical.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonFlipVertical.ImageLarge")));
            this.ButtonFlipVertical.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonFlipVertical.ImageSmall")));
            this.ButtonFlipVertical.KeyTip = "D";
            this.ButtonFlipVertical.Tag = "ButtonFlipVertical";
            this.ButtonFlipVertical.TextLine1 = "ButtonFlipVertical";
            this.ButtonFlipVertical.Click += new System.EventHandler(this.onButtonFlipVertical_Click);
            // 
            // kryptonRibbonGroupTriple15
            // 
            this.kryptonRibbonGroupTriple15.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonFlipHorizontal});
            // 
            // ButtonFlipHorizontal
            // 
            this.ButtonFlipHorizontal.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonFlipHorizontal.ImageLarge")));
            this.ButtonFlipHorizontal.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonFlipHorizontal.ImageSmall")));
            this.ButtonFlipHorizontal.KeyTip = "F";
            this.ButtonFlipHorizontal.Tag = "ButtonFlipHorizontal";
            this.ButtonFlipHorizontal.TextLine1 = "ButtonFlipHorizontal";
            this.ButtonFlipHorizontal.Click += new System.EventHandler(this.onButtonFlipHorizontal_Click);
            // 
            // GroupNode
            // 
            this.GroupNode.DialogBoxLauncher = false;
            this.GroupNode.Image = ((System.Drawing.Image)(resources.GetObject("GroupNode.Image")));
            this.GroupNode.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupTriple16,
                        this.kryptonRibbonGroupTriple18});
            this.GroupNode.Tag = "GroupNode";
            this.GroupNode.TextLine1 = "GroupNode";
            // 
            // kryptonRibbonGroupTriple16
            // 
            this.kryptonRibbonGroupTriple16.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonBringFront,
                        this.ButtonSendBack,
                        this.ButtonBringForward});
            // 
            // ButtonBringFront
            // 
            this.ButtonBringFront.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonBringFront.ImageLarge")));
            this.ButtonBringFront.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonBringFront.ImageSmall")));
            this.ButtonBringFront.KeyTip = "G";
            this.ButtonBringFront.Tag = "ButtonBringFront";
            this.ButtonBringFront.TextLine1 = "ButtonBringFront";
            this.ButtonBringFront.Click += new System.EventHandler(this.onButtonBringFront_Click);
            // 
            // ButtonSendBack
            // 
            this.ButtonSendBack.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonSendBack.ImageLarge")));
            this.ButtonSendBack.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonSendBack.ImageSmall")));
            this.ButtonSendBack.KeyTip = "H";
            this.ButtonSendBack.Tag = "ButtonSendBack";
            this.ButtonSendBack.TextLine1 = "ButtonSendBack";
            this.ButtonSendBack.Click += new System.EventHandler(this.onButtonSendBack_Click);
            // 
            // ButtonBringForward
            // 
            this.ButtonBringForward.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonBringForward.ImageLarge")));
            this.ButtonBringForward.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonBringForward.ImageSmall")));
            this.ButtonBringForward.KeyTip = "J";
            this.ButtonBringForward.Tag = "ButtonBringForward";
            this.ButtonBringForward.TextLine1 = "ButtonBringForward";
            this.ButtonBringForward.Click += new System.EventHandler(this.onButtonBringForward_Click);
            // 
            // kryptonRibbonGroupTriple18
            // 
            this.kryptonRibbonGroupTriple18.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonSendBackward});
            // 
            // ButtonSendBackward
            // 
            this.ButtonSendBackward.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonSendBackward.ImageLarge")));
            this.ButtonSendBackward.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonSendBackward.ImageSmall")));
            this.ButtonSendBackward.KeyTip = "K";
            this.ButtonSendBackward.Tag = "ButtonSendBackward";
            this.ButtonSendBackward.TextLine1 = "ButtonSendBackward";
            this.ButtonSendBackward.Click += new System.EventHandler(this.onButtonSendBackward_Click);
            // 
            // GroupAlign
            // 
            this.GroupAlign.DialogBoxLauncher = false;
            this.GroupAlign.Image = ((System.Drawing.Image)(resources.GetObject("GroupAlign.Image")));
            this.GroupAlign.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupTriple21,
                        this.kryptonRibbonGroupTriple17,
                        this.kryptonRibbonGroupTriple20,
                        this.kryptonRibbonGroupTriple19});
            this.GroupAlign.Tag = "GroupAlign";
            this.GroupAlign.TextLine1 = "GroupAlign";
            // 
            // kryptonRibbonGroupTriple21
            // 
            this.kryptonRibbonGroupTriple21.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonGroup,
                        this.ButtonUngroup});
            // 
            // ButtonGroup
            // 
            this.ButtonGroup.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonGroup.ImageLarge")));
            this.ButtonGroup.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonGroup.ImageSmall")));
            this.ButtonGroup.KeyTip = "L";
            this.ButtonGroup.Tag = "ButtonGroup";
            this.ButtonGroup.TextLine1 = "ButtonGroup";
            this.ButtonGroup.Click += new System.EventHandler(this.onButtonGroup_Click);
            // 
            // ButtonUngroup
            // 
            this.ButtonUngroup.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonUngroup.ImageLarge")));
            this.ButtonUngroup.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonUngroup.ImageSmall")));
            this.ButtonUngroup.KeyTip = "Z";
            this.ButtonUngroup.Tag = "ButtonUngroup";
            this.ButtonUngroup.TextLine1 = "ButtonUngroup";
            this.ButtonUngroup.Click += new System.EventHandler(this.onButtonUngroup_Click);
            // 
            // kryptonRibbonGroupTriple17
            // 
            this.kryptonRibbonGroupTriple17.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonAlignLeft,
                        this.ButtonAlignRight,
                        this.ButtonAlignTop});
            // 
            // ButtonAlignLeft
            // 
            this.ButtonAlignLeft.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonAlignLeft.ImageLarge")));
            this.ButtonAlignLeft.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonAlignLeft.ImageSmall")));
            this.ButtonAlignLeft.KeyTip = "Z";
            this.ButtonAlignLeft.Tag = "ButtonAlignLeft";
            this.ButtonAlignLeft.TextLine1 = "ButtonAlignLeft";
            this.ButtonAlignLeft.Click += new System.EventHandler(this.onButtonAlignLeft_Click);
            // 
            // ButtonAlignRight
            // 
            this.ButtonAlignRight.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonAlignRight.ImageLarge")));
            this.ButtonAlignRight.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonAlignRight.ImageSmall")));
            this.ButtonAlignRight.KeyTip = "X";
            this.ButtonAlignRight.Tag = "ButtonAlignRight";
            this.ButtonAlignRight.TextLine1 = "ButtonAlignRight";
            this.ButtonAlignRight.Click += new System.EventHandler(this.onButtonAlignRight_Click);
            // 
            // ButtonAlignTop
            // 
            this.ButtonAlignTop.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonAlignTop.ImageLarge")));
            this.ButtonAlignTop.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonAlignTop.ImageSmall")));
            this.ButtonAlignTop.KeyTip = "C";
            this.ButtonAlignTop.Tag = "ButtonAlignTop";
            this.ButtonAlignTop.TextLine1 = "ButtonAlignTop";
            this.ButtonAlignTop.Click += new System.EventHandler(this.onButtonAlignTop_Click);
            // 
            // kryptonRibbonGroupTriple20
            // 
            this.kryptonRibbonGroupTriple20.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonAlignBottom});
            // 
            // ButtonAlignBottom
            // 
            this.ButtonAlignBottom.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonAlignBottom.ImageLarge")));
            this.ButtonAlignBottom.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonAlignBottom.ImageSmall")));
            this.ButtonAlignBottom.KeyTip = "V";
            this.ButtonAlignBottom.Tag = "ButtonAlignBottom";
            this.ButtonAlignBottom.TextLine1 = "ButtonAlignBottom";
            this.ButtonAlignBottom.Click += new System.EventHandler(this.onButtonAlignBottom_Click);
            // 
            // kryptonRibbonGroupTriple19
            // 
            this.kryptonRibbonGroupTriple19.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonAlignCenter,
                        this.ButtonAlignMiddle});
            // 
            // ButtonAlignCenter
            // 
            this.ButtonAlignCenter.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonAlignCenter.ImageLarge")));
            this.ButtonAlignCenter.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonAlignCenter.ImageSmall")));
            this.ButtonAlignCenter.Tag = "ButtonAlignCenter";
            this.ButtonAlignCenter.TextLine1 = "ButtonAlignCenter";
            this.ButtonAlignCenter.Click += new System.EventHandler(this.onButtonAlignCenter_Click);
            // 
            // ButtonAlignMiddle
            // 
            this.ButtonAlignMiddle.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonAlignMiddle.ImageLarge")));
            this.ButtonAlignMiddle.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonAlignMiddle.ImageSmall")));
            this.ButtonAlignMiddle.KeyTip = "N";
            this.ButtonAlignMiddle.Tag = "ButtonAlignMiddle";
            this.ButtonAlignMiddle.TextLine1 = "ButtonAlignMiddle";
            this.ButtonAlignMiddle.Click += new System.EventHandler(this.onButtonAlignMiddle_Click);
            // 
            // GroupLayout
            // 
            this.GroupLayout.DialogBoxLauncher = false;
            this.GroupLayout.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupTriple22,
                        this.kryptonRibbonGroupTriple23});
            this.GroupLayout.Tag = "GroupLayout";
            this.GroupLayout.TextLine1 = "GroupLayout";
            this.GroupLayout.Visible = false;
            // 
            // kryptonRibbonGroupTriple22
            // 
            this.kryptonRibbonGroupTriple22.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonSameHeight,
                        this.ButtonSameWidth,
                        this.ButtonSpaceAcross});
            // 
            // ButtonSameHeight
            // 
            this.ButtonSameHeight.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonSameHeight.ImageLarge")));
            this.ButtonSameHeight.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonSameHeight.ImageSmall")));
            this.ButtonSameHeight.TextLine1 = "Same";
            this.ButtonSameHeight.TextLine2 = "Height";
            this.ButtonSameHeight.Click += new System.EventHandler(this.onButtonSameHeight_Click);
            // 
            // ButtonSameWidth
            // 
            this.ButtonSameWidth.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonSameWidth.ImageLarge")));
            this.ButtonSameWidth.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonSameWidth.ImageSmall")));
            this.ButtonSameWidth.TextLine1 = "Same";
            this.ButtonSameWidth.TextLine2 = "Width";
            this.ButtonSameWidth.Click += new System.EventHandler(this.onButtonSameWidth_Click);
            // 
            // ButtonSpaceAcross
            // 
            this.ButtonSpaceAcross.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonSpaceAcross.ImageLarge")));
            this.ButtonSpaceAcross.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonSpaceAcross.ImageSmall")));
            this.ButtonSpaceAcross.TextLine1 = "Space";
            this.ButtonSpaceAcross.TextLine2 = "Across";
            this.ButtonSpaceAcross.Click += new System.EventHandler(this.onButtonSpaceAcross_Click);
            // 
            // kryptonRibbonGroupTriple23
            // 
            this.kryptonRibbonGroupTriple23.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonSpaceDown,
                        this.ButtonSameSize});
            // 
            // ButtonSpaceDown
            // 
            this.ButtonSpaceDown.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonSpaceDown.ImageLarge")));
            this.ButtonSpaceDown.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonSpaceDown.ImageSmall")));
            this.ButtonSpaceDown.TextLine1 = "Space";
            this.ButtonSpaceDown.TextLine2 = "Down";
            this.ButtonSpaceDown.Click += new System.EventHandler(this.onButtonSpaceDown_Click);
            // 
            // ButtonSameSize
            // 
            this.ButtonSameSize.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonSameSize.ImageLarge")));
            this.ButtonSameSize.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonSameSize.ImageSmall")));
            this.ButtonSameSize.TextLine1 = "Same";
            this.ButtonSameSize.TextLine2 = "Size";
            this.ButtonSameSize.Click += new System.EventHandler(this.onButtonSameSize_Click);
            // 
            // TabSettings
            // 
            this.TabSettings.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
                        this.GroupGrid,
                        this.GroupPage});
            this.TabSettings.KeyTip = "R";
            this.TabSettings.Text = "TabSettings";
            // 
            // GroupGrid
            // 
            this.GroupGrid.DialogBoxLauncher = false;
            this.GroupGrid.Image = ((System.Drawing.Image)(resources.GetObject("GroupGrid.Image")));
            this.GroupGrid.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupTriple11,
                        this.kryptonRibbonGroupSeparator2,
                        this.kryptonRibbonGroupTriple13});
            this.GroupGrid.Tag = "GroupGrid";
            this.GroupGrid.TextLine1 = "GroupGrid";
            // 
            // kryptonRibbonGroupTriple11
            // 
            this.kryptonRibbonGroupTriple11.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonGridStyleLines,
                        this.ButtonGridStyleDots,
                        this.ButtonGridStyleNoGrid});
            // 
            // ButtonGridStyleLines
            // 
            this.ButtonGridStyleLines.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.ButtonGridStyleLines.Checked = true;
            this.ButtonGridStyleLines.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonGridStyleLines.ImageLarge")));
            this.ButtonGridStyleLines.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonGridStyleLines.ImageSmall")));
            this.ButtonGridStyleLines.KeyTip = "A";
            this.ButtonGridStyleLines.KryptonContextMenu = this.ContextMenuLinesSize;
            this.ButtonGridStyleLines.Tag = "ButtonGridStyleLines";
            this.ButtonGridStyleLines.TextLine1 = "ButtonGridStyleLines";
            this.ButtonGridStyleLines.Click += new System.EventHandler(this.onButtonGridStyleLines_Click);
            // 
            // ContextMenuLinesSize
            // 
            this.ContextMenuLinesSize.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.kryptonContextMenuRadioButton1,
                        this.kryptonContextMenuRadioButton2,
                        this.kryptonContextMenuRadioButton3});
            // 
            // kryptonContextMenuRadioButton1
            // 
            this.kryptonContextMenuRadioButton1.Checked = true;
            this.kryptonContextMenuRadioButton1.ExtraText = "";
            this.kryptonContextMenuRadioButton1.Tag = "5 mm";
            this.kryptonContextMenuRadioButton1.Text = "5 mm";
            this.kryptonContextMenuRadioButton1.Click += new System.EventHandler(this.onContextMenuGridStep5_Click);
            // 
            // kryptonContextMenuRadioButton2
            // 
            this.kryptonContextMenuRadioButton2.ExtraText = "";
            this.kryptonContextMenuRadioButton2.Tag = "2.5 mm";
            this.kryptonContextMenuRadioButton2.Text = "2.5 mm";
            this.kryptonContextMenuRadioButton2.Click += new System.EventHandler(this.onContextMenuGridStep2_5_Click);
            // 
            // kryptonContextMenuRadioButton3
            // 
            this.kryptonContextMenuRadioButton3.ExtraText = "";
            this.kryptonContextMenuRadioButton3.Tag = "1 mm";
            this.kryptonContextMenuRadioButton3.Text = "1 mm";
            this.kryptonContextMenuRadioButton3.Click += new System.EventHandler(this.onContextMenuGridStep1_Click);
            // 
            // ButtonGridStyleDots
            // 
            this.ButtonGridStyleDots.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.ButtonGridStyleDots.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonGridStyleDots.ImageLarge")));
            this.ButtonGridStyleDots.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonGridStyleDots.ImageSmall")));
            this.ButtonGridStyleDots.KeyTip = "S";
            this.ButtonGridStyleDots.Tag = "ButtonGridStyleDots";
            this.ButtonGridStyleDots.TextLine1 = "ButtonGridStyleDots";
            this.ButtonGridStyleDots.Click += new System.EventHandler(this.onButtonGridStyleDots_Click);
            // 
            // ButtonGridStyleNoGrid
            // 
            this.ButtonGridStyleNoGrid.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.ButtonGridStyleNoGrid.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonGridStyleNoGrid.ImageLarge")));
            this.ButtonGridStyleNoGrid.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonGridStyleNoGrid.ImageSmall")));
            this.ButtonGridStyleNoGrid.KeyTip = "D";
            this.ButtonGridStyleNoGrid.Tag = "ButtonGridStyleNoGrid";
            this.ButtonGridStyleNoGrid.TextLine1 = "ButtonGridStyleNoGrid";
            this.ButtonGridStyleNoGrid.Click += new System.EventHandler(this.onButtonGridStyleNoGrid_Click);
            // 
            // kryptonRibbonGroupTriple13
            // 
            this.kryptonRibbonGroupTriple13.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.NumericUpDownGridStep,
                        this.ButtonSnapToGrid});
            // 
            // NumericUpDownGridStep
            // 
            this.NumericUpDownGridStep.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
                        this.ButtonSetGridStep});
            this.NumericUpDownGridStep.KeyTip = "F";
            this.NumericUpDownGridStep.MaximumSize = new System.Drawing.Size(70, 0);
            this.NumericUpDownGridStep.Minimum = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.NumericUpDownGridStep.MinimumSize = new System.Drawing.Size(70, 0);
            this.NumericUpDownGridStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownGridStep.Value = new decimal(new int[] {
                        10,
                        0,
                        0,
                        0});
            // 
            // ButtonSetGridStep
            // 
            this.ButtonSetGridStep.Tag = "ButtonSetGridStep";
            this.ButtonSetGridStep.Text = "√";
            this.ButtonSetGridStep.UniqueName = "EFCF962C06984EA6E7A9880BC1826673";
            this.ButtonSetGridStep.Click += new System.EventHandler(this.onButtonSetGridStep_Click);
            // 
            // ButtonSnapToGrid
            // 
            this.ButtonSnapToGrid.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.ButtonSnapToGrid.Checked = true;
            this.ButtonSnapToGrid.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonSnapToGrid.ImageLarge")));
            this.ButtonSnapToGrid.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonSnapToGrid.ImageSmall")));
            this.ButtonSnapToGrid.KeyTip = "G";
            this.ButtonSnapToGrid.Tag = "ButtonSnapToGrid";
            this.ButtonSnapToGrid.TextLine1 = "ButtonSnapToGrid";
            this.ButtonSnapToGrid.Click += new System.EventHandler(this.onButtonSnapToGrid_Click);
            // 
            // GroupPage
            // 
            this.GroupPage.DialogBoxLauncher = false;
            this.GroupPage.Image = ((System.Drawing.Image)(resources.GetObject("GroupPage.Image")));
            this.GroupPage.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
                        this.kryptonRibbonGroupTriple12,
                        this.kryptonRibbonGroupTriple1});
            this.GroupPage.Tag = "GroupPage";
            this.GroupPage.TextLine1 = "GroupPage";
            // 
            // kryptonRibbonGroupTriple12
            // 
            this.kryptonRibbonGroupTriple12.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonPageSize,
                        this.ButtonPageMargins,
                        this.ButtonShowRulers});
            // 
            // ButtonPageSize
            // 
            this.ButtonPageSize.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this.ButtonPageSize.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonPageSize.ImageLarge")));
            this.ButtonPageSize.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonPageSize.ImageSmall")));
            this.ButtonPageSize.KeyTip = "H";
            this.ButtonPageSize.KryptonContextMenu = this.ContextMenuPageSize;
            this.ButtonPageSize.Tag = "ButtonPageSize";
            this.ButtonPageSize.TextLine1 = "ButtonPageSize";
            // 
            // ContextMenuPageSize
            // 
            this.ContextMenuPageSize.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuPageSizeA0,
                        this.ContextMenuPageSizeA1,
                        this.ContextMenuPageSizeA2,
                        this.ContextMenuPageSizeA3,
                        this.ContextMenuPageSizeA4});
            // 
            // ContextMenuPageSizeA0
            // 
            this.ContextMenuPageSizeA0.ExtraText = "";
            this.ContextMenuPageSizeA0.Text = "A0";
            this.ContextMenuPageSizeA0.Click += new System.EventHandler(this.onContextMenuPageSizeA0_Click);
            // 
            // ContextMenuPageSizeA1
            // 
            this.ContextMenuPageSizeA1.ExtraText = "";
            this.ContextMenuPageSizeA1.Text = "A1";
            this.ContextMenuPageSizeA1.Click += new System.EventHandler(this.onContextMenuPageSizeA1_Click);
            // 
            // ContextMenuPageSizeA2
            // 
            this.ContextMenuPageSizeA2.ExtraText = "";
            this.ContextMenuPageSizeA2.Text = "A2";
            this.ContextMenuPageSizeA2.Click += new System.EventHandler(this.onContextMenuPageSizeA2_Click);
            // 
            // ContextMenuPageSizeA3
            // 
            this.ContextMenuPageSizeA3.ExtraText = "";
            this.ContextMenuPageSizeA3.Text = "A3";
            this.ContextMenuPageSizeA3.Click += new System.EventHandler(this.onContextMenuPageSizeA3_Click);
            // 
            // ContextMenuPageSizeA4
            // 
            this.ContextMenuPageSizeA4.Checked = true;
            this.ContextMenuPageSizeA4.ExtraText = "";
            this.ContextMenuPageSizeA4.Text = "A4";
            this.ContextMenuPageSizeA4.Click += new System.EventHandler(this.onContextMenuPageSizeA4_Click);
            // 
            // ButtonPageMargins
            // 
            this.ButtonPageMargins.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonPageMargins.ImageLarge")));
            this.ButtonPageMargins.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonPageMargins.ImageSmall")));
            this.ButtonPageMargins.KeyTip = "K";
            this.ButtonPageMargins.Tag = "ButtonPageMargins";
            this.ButtonPageMargins.TextLine1 = "ButtonPageMargins";
            this.ButtonPageMargins.Click += new System.EventHandler(this.onButtonPageMargins_Click);
            this.ButtonPageMargins.DropDown += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ContextMenuArgs>(this.onButtonPageMargins_Click);
            // 
            // ButtonShowRulers
            // 
            this.ButtonShowRulers.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.ButtonShowRulers.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonShowRulers.ImageLarge")));
            this.ButtonShowRulers.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonShowRulers.ImageSmall")));
            this.ButtonShowRulers.KeyTip = "L";
            this.ButtonShowRulers.Tag = "ButtonShowRulers";
            this.ButtonShowRulers.TextLine1 = "ButtonShowRulers";
            this.ButtonShowRulers.Click += new System.EventHandler(this.onButtonShowRulers_Click);
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.ButtonRotatePage,
                        this.ButtonPageTitle});
            // 
            // ButtonRotatePage
            // 
            this.ButtonRotatePage.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonRotatePage.ImageLarge")));
            this.ButtonRotatePage.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonRotatePage.ImageSmall")));
            this.ButtonRotatePage.KeyTip = "Z";
            this.ButtonRotatePage.Tag = "ButtonRotatePage";
            this.ButtonRotatePage.TextLine1 = "ButtonRotatePage";
            this.ButtonRotatePage.Click += new System.EventHandler(this.onButtonRotatePage_Click);
            // 
            // ButtonPageTitle
            // 
            this.ButtonPageTitle.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.ButtonPageTitle.ImageLarge = ((System.Drawing.Image)(resources.GetObject("ButtonPageTitle.ImageLarge")));
            this.ButtonPageTitle.ImageSmall = ((System.Drawing.Image)(resources.GetObject("ButtonPageTitle.ImageSmall")));
            this.ButtonPageTitle.KeyTip = "X";
            this.ButtonPageTitle.Tag = "ButtonPageTitle";
            this.ButtonPageTitle.TextLine1 = "ButtonPageTitle";
            this.ButtonPageTitle.Click += new System.EventHandler(this.onButtonPageTitle_Click);
            // 
            // ContextMenuPalette
            // 
            this.ContextMenuPalette.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ContextMenuPalette.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContextMenuPaletteReload,
            this.ContextMenuPaletteOptions});
            this.ContextMenuPalette.Name = "MenuPalette";
            this.ContextMenuPalette.ShowImageMargin = false;
            this.ContextMenuPalette.Size = new System.Drawing.Size(197, 48);
            this.ContextMenuPalette.Tag = "ContextMenuPalette";
            this.ContextMenuPalette.Text = "ContextMenuPalette!!!";
            // 
            // ContextMenuPaletteReload
            // 
            this.ContextMenuPaletteReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ContextMenuPaletteReload.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ContextMenuPaletteReload.Name = "ContextMenuPaletteReload";
            this.ContextMenuPaletteReload.Size = new System.Drawing.Size(196, 22);
            this.ContextMenuPaletteReload.Text = "ContextMenuPaletteReload";
            this.ContextMenuPaletteReload.Click += new System.EventHandler(this.onContextMenuPaletteReload_Click);
            // 
            // ContextMenuPaletteOptions
            // 
            this.ContextMenuPaletteOptions.Name = "ContextMenuPaletteOptions";
            this.ContextMenuPaletteOptions.Size = new System.Drawing.Size(196, 22);
            this.ContextMenuPaletteOptions.Text = "ContextMenuPaletteOptions";
            this.ContextMenuPaletteOptions.Click += new System.EventHandler(this.onContextMenuPaletteOptions_Click);
            // 
            // kryptonContextMenuMonthCalendar1
            // 
            this.kryptonContextMenuMonthCalendar1.SelectionEnd = new System.DateTime(2010, 8, 1, 0, 0, 0, 0);
            this.kryptonContextMenuMonthCalendar1.SelectionStart = new System.DateTime(2010, 8, 1, 0, 0, 0, 0);
            this.kryptonContextMenuMonthCalendar1.TodayDate = new System.DateTime(2010, 8, 1, 0, 0, 0, 0);
            // 
            // kryptonContextMenuItems10
            // 
            this.kryptonContextMenuItems10.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.kryptonContextMenuItem1});
            this.kryptonContextMenuItem1.Text = "Menu Item";
            // 
            // silverDown
            // 
            this.silverDown.AutoSize = true;
            this.silverDown.DropDownPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Bottom;
            this.silverDown.Location = new System.Drawing.Point(1116, 4);
            this.silverDown.Name = "silverDown";
            this.silverDown.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.silverDown.SelectedColor = System.Drawing.Color.MediumBlue;
            this.silverDown.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.silverDown.Size = new System.Drawing.Size(39, 61);
            this.silverDown.Splitter = false;
            this.silverDown.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.silverDown.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.silverDown.TabIndex = 3;
            this.silverDown.TabStop = false;
            this.silverDown.Values.Image = ((System.Drawing.Image)(resources.GetObject("silverDown.Values.Image")));
            this.silverDown.Values.Text = "Down";
            // 
            // kryptonRibbonGroupCustomControl3
            // 
            this.kryptonRibbonGroupCustomControl3.CustomControl = null;
            // 
            // ContextMenuRMB
            // 
            this.ContextMenuRMB.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuRMBItems,
                        this.kryptonContextMenuItems8,
                        this.kryptonContextMenuItems17});
            this.ContextMenuRMB.Tag = "ContextMenuRMB";
            this.ContextMenuRMB.Opening += new System.ComponentModel.CancelEventHandler(this.onContextMenuRMB_Opening);
            // 
            // ContextMenuRMBItems
            // 
            this.ContextMenuRMBItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuRMBNodeProperties,
                        this.ContextMenuRMBAutoName});
            // 
            // ContextMenuRMBNodeProperties
            // 
            this.ContextMenuRMBNodeProperties.Tag = "ContextMenuRMBNodeProperties";
            this.ContextMenuRMBNodeProperties.Text = "ContextMenuRMBNodeProperties";
            this.ContextMenuRMBNodeProperties.Click += new System.EventHandler(this.onContextMenuRMBNodeProperties_Click);
            // 
            // ContextMenuRMBAutoName
            // 
            this.ContextMenuRMBAutoName.Tag = "ContextMenuRMBAutoName";
            this.ContextMenuRMBAutoName.Text = "ContextMenuRMBAutoName";
            this.ContextMenuRMBAutoName.Click += new System.EventHandler(this.ContextMenuRMBAutoName_Click);
            // 
            // kryptonContextMenuItems8
            // 
            this.kryptonContextMenuItems8.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuRMBRotate,
                        this.ContextMenuRMBGroup,
                        this.ContextMenuRMBUngroup});
            // 
            // ContextMenuRMBRotate
            // 
            this.ContextMenuRMBRotate.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.kryptonContextMenuItems13});
            this.ContextMenuRMBRotate.Tag = "ContextMenuRMBRotate";
            this.ContextMenuRMBRotate.Text = "ContextMenuRMBRotate";
            // 
            // kryptonContextMenuItems13
            // 
            this.kryptonContextMenuItems13.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuRMBRotateP45,
                        this.ContextMenuRMBRotateP90,
                        this.ContextMenuRMBRotateP180,
                        this.ContextMenuRMBRotateM90,
                        this.ContextMenuRMBRotateM45});
            // 
            // ContextMenuRMBRotateP45
            // 
            this.ContextMenuRMBRotateP45.Text = "+45";
            this.ContextMenuRMBRotateP45.Click += new System.EventHandler(this.onContextMenuRMBRotateP45_Click);
            // 
            // ContextMenuRMBRotateP90
            // 
            this.ContextMenuRMBRotateP90.Text = "+90";
            this.ContextMenuRMBRotateP90.Click += new System.EventHandler(this.onContextMenuRMBRotateP90_Click);
            // 
            // ContextMenuRMBRotateP180
            // 
            this.ContextMenuRMBRotateP180.Text = "+180";
            this.ContextMenuRMBRotateP180.Click += new System.EventHandler(this.onContextMenuRMBRotateP180_Click);
            // 
            // ContextMenuRMBRotateM90
            // 
            this.ContextMenuRMBRotateM90.Text = "-90";
            this.ContextMenuRMBRotateM90.Click += new System.EventHandler(this.onContextMenuRMBRotateM90_Click);
            // 
            // ContextMenuRMBRotateM45
            // 
            this.ContextMenuRMBRotateM45.Text = "-45";
            this.ContextMenuRMBRotateM45.Click += new System.EventHandler(this.onContextMenuRMBRotateM45_Click);
            // 
            // ContextMenuRMBGroup
            // 
            this.ContextMenuRMBGroup.Tag = "ContextMenuRMBGroup";
            this.ContextMenuRMBGroup.Text = "ContextMenuRMBGroup";
            this.ContextMenuRMBGroup.Click += new System.EventHandler(this.onButtonGroup_Click);
            // 
            // ContextMenuRMBUngroup
            // 
            this.ContextMenuRMBUngroup.Tag = "ContextMenuRMBUngroup";
            this.ContextMenuRMBUngroup.Text = "ContextMenuRMBUngroup";
            this.ContextMenuRMBUngroup.Click += new System.EventHandler(this.onButtonUngroup_Click);
            // 
            // kryptonContextMenuItems17
            // 
            this.kryptonContextMenuItems17.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuRMBSize,
                        this.ContextMenuRMBLock});
            // 
            // ContextMenuRMBSize
            // 
            this.ContextMenuRMBSize.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.kryptonContextMenuItems18});
            this.ContextMenuRMBSize.Tag = "ContextMenuRMBSize";
            this.ContextMenuRMBSize.Text = "ContextMenuRMBSize";
            // 
            // kryptonContextMenuItems18
            // 
            this.kryptonContextMenuItems18.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuRmbResizeDouble,
                        this.ContextMenuRmbResizeHalf});
            // 
            // ContextMenuRmbResizeDouble
            // 
            this.ContextMenuRmbResizeDouble.Text = "x2";
            this.ContextMenuRmbResizeDouble.Click += new System.EventHandler(this.onContextMenuRmbResizeDouble_Click);
            // 
            // ContextMenuRmbResizeHalf
            // 
            this.ContextMenuRmbResizeHalf.Text = "1/2";
            this.ContextMenuRmbResizeHalf.Click += new System.EventHandler(this.onContextMenuRmbResizeHalf_Click);
            // 
            // ContextMenuRMBLock
            // 
            this.ContextMenuRMBLock.CheckOnClick = true;
            this.ContextMenuRMBLock.Tag = "ContextMenuRMBLock";
            this.ContextMenuRMBLock.Text = "ContextMenuRMBLock";
            this.ContextMenuRMBLock.Click += new System.EventHandler(this.onContextMenuRMBLock_Click);
            // 
            // kryptonRibbonGroupLines4
            // 
            this.kryptonRibbonGroupLines4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                        this.kryptonRibbonGroupComboBox1,
                        this.kryptonRibbonGroupNumericUpDown1,
                        this.kryptonRibbonGroupButton1,
                        this.kryptonRibbonGroupButton2,
                        this.kryptonRibbonGroupButton3,
                        this.kryptonRibbonGroupButton4,
                        this.kryptonRibbonGroupButton5,
                        this.kryptonRibbonGroupButton6,
                        this.kryptonRibbonGroupColorButton1});
            // 
            // kryptonRibbonGroupComboBox1
            // 
            this.kryptonRibbonGroupComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonRibbonGroupComboBox1.DropDownWidth = 121;
            this.kryptonRibbonGroupComboBox1.FormattingEnabled = false;
            this.kryptonRibbonGroupComboBox1.ItemHeight = 15;
            this.kryptonRibbonGroupComboBox1.MaximumSize = new System.Drawing.Size(200, 0);
            this.kryptonRibbonGroupComboBox1.MinimumSize = new System.Drawing.Size(200, 0);
            this.kryptonRibbonGroupComboBox1.Text = "";
            // 
            // kryptonRibbonGroupNumericUpDown1
            // 
            this.kryptonRibbonGroupNumericUpDown1.Maximum = new decimal(new int[] {
                        76,
                        0,
                        0,
                        0});
            this.kryptonRibbonGroupNumericUpDown1.MaximumSize = new System.Drawing.Size(40, 0);
            this.kryptonRibbonGroupNumericUpDown1.Minimum = new decimal(new int[] {
                        8,
                        0,
                        0,
                        0});
            this.kryptonRibbonGroupNumericUpDown1.MinimumSize = new System.Drawing.Size(40, 0);
            this.kryptonRibbonGroupNumericUpDown1.Value = new decimal(new int[] {
                        14,
                        0,
                        0,
                        0});
            // 
            // kryptonRibbonGroupButton1
            // 
            this.kryptonRibbonGroupButton1.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.kryptonRibbonGroupButton1.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton1.ImageLarge")));
            this.kryptonRibbonGroupButton1.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton1.ImageSmall")));
            this.kryptonRibbonGroupButton1.TextLine1 = " ";
            // 
            // kryptonRibbonGroupButton2
            // 
            this.kryptonRibbonGroupButton2.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.kryptonRibbonGroupButton2.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton2.ImageLarge")));
            this.kryptonRibbonGroupButton2.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton2.ImageSmall")));
            this.kryptonRibbonGroupButton2.TextLine1 = " ";
            // 
            // kryptonRibbonGroupButton3
            // 
            this.kryptonRibbonGroupButton3.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.kryptonRibbonGroupButton3.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton3.ImageLarge")));
            this.kryptonRibbonGroupButton3.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton3.ImageSmall")));
            this.kryptonRibbonGroupButton3.TextLine1 = " ";
            // 
            // kryptonRibbonGroupButton4
            // 
            this.kryptonRibbonGroupButton4.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.kryptonRibbonGroupButton4.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton4.ImageSmall")));
            this.kryptonRibbonGroupButton4.TextLine1 = " ";
            // 
            // kryptonRibbonGroupButton5
            // 
            this.kryptonRibbonGroupButton5.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.kryptonRibbonGroupButton5.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton5.ImageSmall")));
            this.kryptonRibbonGroupButton5.TextLine1 = " ";
            // 
            // kryptonRibbonGroupButton6
            // 
            this.kryptonRibbonGroupButton6.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.kryptonRibbonGroupButton6.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton6.ImageSmall")));
            this.kryptonRibbonGroupButton6.TextLine1 = " ";
            // 
            // kryptonRibbonGroupColorButton1
            // 
            this.kryptonRibbonGroupColorButton1.RecentColors = new System.Drawing.Color[0];
            this.kryptonRibbonGroupColorButton1.SelectedColor = System.Drawing.Color.Black;
            this.kryptonRibbonGroupColorButton1.TextLine1 = "";
            // 
            // ContextMenuPage
            // 
            this.ContextMenuPage.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.kryptonContextMenuItems19});
            this.ContextMenuPage.Tag = "ContextMenuPage";
            // 
            // kryptonContextMenuItems19
            // 
            this.kryptonContextMenuItems19.ImageColumn = false;
            this.kryptonContextMenuItems19.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.ContextMenuPageRename});
            // 
            // ContextMenuPageRename
            // 
            this.ContextMenuPageRename.Tag = "ContextMenuPageRename";
            this.ContextMenuPageRename.Text = "ContextMenuPageRename";
            this.ContextMenuPageRename.Click += new System.EventHandler(this.onContextMenuPageRename_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Schematic 2 |*.edd|EMF file|*.emf|GIF file|*.gif|PNG file|*.png|JPEG file|*.jpeg" +
                ";*.jpg|TIFF file|*.tiff|SVG file|*.svg|All files|*.*";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Schematic 2|*.edd|All files|*.*";
            // 
            // kryptonContextMenuItem2
            // 
            this.kryptonContextMenuItem2.Text = "Menu Item";
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonSplitContainer2);
            this.kryptonSplitContainer1.Panel1MinSize = 5;
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.DiagramNavigator);
            this.kryptonSplitContainer1.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(1270, 526);
            this.kryptonSplitContainer1.SplitterDistance = 326;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // kryptonSplitContainer2
            // 
            this.kryptonSplitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer2.Name = "kryptonSplitContainer2";
            this.kryptonSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // kryptonSplitContainer2.Panel1
            // 
            this.kryptonSplitContainer2.Panel1.Controls.Add(this.ToolsNavigator);
            // 
            // kryptonSplitContainer2.Panel2
            // 
            this.kryptonSplitContainer2.Panel2.Controls.Add(this.kryptonPanel2);
            this.kryptonSplitContainer2.Panel2.Controls.Add(this.kryptonZoomPanel);
            this.kryptonSplitContainer2.Size = new System.Drawing.Size(326, 526);
            this.kryptonSplitContainer2.SplitterDistance = 383;
            this.kryptonSplitContainer2.TabIndex = 0;
            // 
            // ToolsNavigator
            // 
            this.ToolsNavigator.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.DockAutoHidden;
            this.ToolsNavigator.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.ToolsNavigator.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.ToolsNavigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.ToolsNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ToolsNavigator.Location = new System.Drawing.Point(0, 0);
            this.ToolsNavigator.Name = "ToolsNavigator";
            this.ToolsNavigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
                        this.ToolsNavigatorPageStructure,
                        this.ToolsNavigatorPageSymbols,
                        this.ToolsNavigatorPageProperties,
                        this.ToolsNavigatorPageInstruments});
            this.ToolsNavigator.SelectedIndex = 1;
            this.ToolsNavigator.Size = new System.Drawing.Size(326, 383);
            this.ToolsNavigator.TabIndex = 0;
            this.ToolsNavigator.Text = "ToolsNavigator";
            // 
            // ToolsNavigatorPageStructure
            // 
            this.ToolsNavigatorPageStructure.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.ToolsNavigatorPageStructure.Controls.Add(this.documentExplorer);
            this.ToolsNavigatorPageStructure.Enabled = false;
            this.ToolsNavigatorPageStructure.Flags = 65534;
            this.ToolsNavigatorPageStructure.LastVisibleSet = true;
            this.ToolsNavigatorPageStructure.MinimumSize = new System.Drawing.Size(50, 50);
            this.ToolsNavigatorPageStructure.Name = "ToolsNavigatorPageStructure";
            this.ToolsNavigatorPageStructure.Size = new System.Drawing.Size(324, 362);
            this.ToolsNavigatorPageStructure.Text = "Struktura";
            this.ToolsNavigatorPageStructure.ToolTipTitle = "Page ToolTip";
            this.ToolsNavigatorPageStructure.UniqueName = "C2F6073032284408A0B4A918869A6D3A";
            this.ToolsNavigatorPageStructure.Visible = false;
            // 
            // documentExplorer
            // 
            this.documentExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentExplorer.ImageIndex = 0;
            this.documentExplorer.LabelEdit = true;
            this.documentExplorer.Location = new System.Drawing.Point(0, 0);
            this.documentExplorer.Name = "documentExplorer";
            this.documentExplorer.SelectedImageIndex = 0;
            this.documentExplorer.Size = new System.Drawing.Size(324, 362);
            this.documentExplorer.TabIndex = 0;
            this.documentExplorer.TabStop = false;
            // 
            // ToolsNavigatorPageSymbols
            // 
            this.ToolsNavigatorPageSymbols.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.ToolsNavigatorPageSymbols.Controls.Add(this.paletteGroupBar);
            this.ToolsNavigatorPageSymbols.Controls.Add(this.PanelScaleAndNumberOfElements);
            this.ToolsNavigatorPageSymbols.Flags = 65534;
            this.ToolsNavigatorPageSymbols.LastVisibleSet = true;
            this.ToolsNavigatorPageSymbols.MinimumSize = new System.Drawing.Size(50, 50);
            this.ToolsNavigatorPageSymbols.Name = "ToolsNavigatorPageSymbols";
            this.ToolsNavigatorPageSymbols.Size = new System.Drawing.Size(324, 359);
            this.ToolsNavigatorPageSymbols.Text = "Symbole";
            this.ToolsNavigatorPageSymbols.ToolTipTitle = "Page ToolTip";
            this.ToolsNavigatorPageSymbols.UniqueName = "2C432824E52448AB40A74E5BA9B4B513";
            // 
            // paletteGroupBar
            // 
            this.paletteGroupBar.AllowDrop = true;
            this.paletteGroupBar.AnimatedSelection = false;
            this.paletteGroupBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.paletteGroupBar.BorderColor = System.Drawing.Color.Transparent;
            this.paletteGroupBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paletteGroupBar.ContextMenuStrip = this.ContextMenuPalette;
            this.paletteGroupBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paletteGroupBar.EditMode = false;
            this.paletteGroupBar.ExpandedWidth = 324;
            this.paletteGroupBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.paletteGroupBar.ForeColor = System.Drawing.Color.Black;
            this.paletteGroupBar.GroupBarDropDownToolTip = "";
            this.paletteGroupBar.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.paletteGroupBar.HeaderForeColor = System.Drawing.Color.Black;
            this.paletteGroupBar.IndexOnVisibleItems = true;
            this.paletteGroupBar.Location = new System.Drawing.Point(0, 40);
            this.paletteGroupBar.Name = "paletteGroupBar";
            this.paletteGroupBar.NavigationPaneHeight = 0;
            this.paletteGroupBar.Office2007Theme = Syncfusion.Windows.Forms.Office2007Theme.Silver;
            this.paletteGroupBar.PopupClientSize = new System.Drawing.Size(0, 0);
            this.paletteGroupBar.ShowChevron = false;
            this.paletteGroupBar.Size = new System.Drawing.Size(324, 319);
            this.paletteGroupBar.StackedMode = true;
            this.paletteGroupBar.TabIndex = 1;
            this.paletteGroupBar.TextAlign = Syncfusion.Windows.Forms.Tools.TextAlignment.Center;
            this.paletteGroupBar.NodeSelected += new Syncfusion.Windows.Forms.Diagram.Controls.NodeEventHandler(this.onPaletteGroupBar_NodeSelected);
            this.paletteGroupBar.GroupBarItemSelected += new System.EventHandler(this.onPaletteGroupBar_GroupBarItemSelected);
            this.paletteGroupBar.GroupBarItemAdded += new Syncfusion.Windows.Forms.Tools.GroupBarItemEventHandler(this.onPaletteGroupBar_GroupBarItemAdded);
            this.paletteGroupBar.NavigationPaneDropDownClick += new Syncfusion.Windows.Forms.Tools.NavigationPaneDropDownClickEventHandler(this.paletteGroupBar_NavigationPaneDropDownClick);
            // 
            // PanelScaleAndNumberOfElements
            // 
            this.PanelScaleAndNumberOfElements.Controls.Add(this.numScale);
            this.PanelScaleAndNumberOfElements.Controls.Add(this.symbolsCount);
            this.PanelScaleAndNumberOfElements.Controls.Add(this.CheckBoxScaleElements);
            this.PanelScaleAndNumberOfElements.Controls.Add(this.LabelElementsToAdd);
            this.PanelScaleAndNumberOfElements.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelScaleAndNumberOfElements.Location = new System.Drawing.Point(0, 0);
            this.PanelScaleAndNumberOfElements.Name = "PanelScaleAndNumberOfElements";
            this.PanelScaleAndNumberOfElements.Size = new System.Drawing.Size(324, 40);
            this.PanelScaleAndNumberOfElements.TabIndex = 0;
            // 
            // numScale
            // 
            this.numScale.DecimalPlaces = 1;
            this.numScale.Enabled = false;
            this.numScale.Increment = new decimal(new int[] {
                        5,
                        0,
                        0,
                        65536});
            this.numScale.Location = new System.Drawing.Point(190, 9);
            this.numScale.Maximum = new decimal(new int[] {
                        10,
                        0,
                        0,
                        0});
            this.numScale.Minimum = new decimal(new int[] {
                        5,
                        0,
                        0,
                        65536});
            this.numScale.Name = "numScale";
            this.numScale.Size = new System.Drawing.Size(43, 22);
            this.numScale.TabIndex = 4;
            this.numScale.Value = new decimal(new int[] {
                        3,
                        0,
                        0,
                        0});
            this.numScale.ValueChanged += new System.EventHandler(this.numScale_ValueChanged);
            // 
            // symbolsCount
            // 
            this.symbolsCount.Location = new System.Drawing.Point(63, 9);
            this.symbolsCount.Maximum = new decimal(new int[] {
                        10,
                        0,
                        0,
                        0});
            this.symbolsCount.Minimum = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.symbolsCount.Name = "symbolsCount";
            this.symbolsCount.Size = new System.Drawing.Size(34, 22);
            this.symbolsCount.TabIndex = 0;
            this.symbolsCount.Value = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            // 
            // CheckBoxScaleElements
            // 
            this.CheckBoxScaleElements.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckBoxScaleElements.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.CheckBoxScaleElements.Location = new System.Drawing.Point(121, 11);
            this.CheckBoxScaleElements.Name = "CheckBoxScaleElements";
            this.CheckBoxScaleElements.Size = new System.Drawing.Size(101, 20);
            this.CheckBoxScaleElements.TabIndex = 6;
            this.CheckBoxScaleElements.Tag = "CheckBoxScaleElements";
            this.CheckBoxScaleElements.Text = "ScaleElements";
            this.CheckBoxScaleElements.Values.Text = "ScaleElements";
            this.CheckBoxScaleElements.CheckedChanged += new System.EventHandler(this.onCheckBoxScaleElements_CheckedChanged);
            // 
            // LabelElementsToAdd
            // 
            this.LabelElementsToAdd.Location = new System.Drawing.Point(14, 11);
            this.LabelElementsToAdd.Name = "LabelElementsToAdd";
            this.LabelElementsToAdd.Size = new System.Drawing.Size(47, 20);
            this.LabelElementsToAdd.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.LabelElementsToAdd.TabIndex = 1;
            this.LabelElementsToAdd.Tag = "ElementsToAdd";
            this.LabelElementsToAdd.Values.Text = "ToAdd";
            // 
            // ToolsNavigatorPageProperties
            // 
            this.ToolsNavigatorPageProperties.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.ToolsNavigatorPageProperties.Controls.Add(this.propertyEditor);
            this.ToolsNavigatorPageProperties.Enabled = false;
            this.ToolsNavigatorPageProperties.Flags = 65534;
            this.ToolsNavigatorPageProperties.LastVisibleSet = true;
            this.ToolsNavigatorPageProperties.MinimumSize = new System.Drawing.Size(50, 50);
            this.ToolsNavigatorPageProperties.Name = "ToolsNavigatorPageProperties";
            this.ToolsNavigatorPageProperties.Size = new System.Drawing.Size(324, 359);
            this.ToolsNavigatorPageProperties.Text = "Właściwości ";
            this.ToolsNavigatorPageProperties.ToolTipTitle = "Page ToolTip";
            this.ToolsNavigatorPageProperties.UniqueName = "8A65851DDF8B4632B2A59095993FC812";
            this.ToolsNavigatorPageProperties.Visible = false;
            // 
            // propertyEditor
            // 
            this.propertyEditor.Diagram = null;
            this.propertyEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyEditor.Location = new System.Drawing.Point(0, 0);
            this.propertyEditor.Name = "propertyEditor";
            this.propertyEditor.ShowCombo = true;
            this.propertyEditor.Size = new System.Drawing.Size(324, 359);
            this.propertyEditor.TabIndex = 0;
            // 
            // ToolsNavigatorPageInstruments
            // 
            this.ToolsNavigatorPageInstruments.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.ToolsNavigatorPageInstruments.Controls.Add(this.ListBoxTools);
            this.ToolsNavigatorPageInstruments.Enabled = false;
            this.ToolsNavigatorPageInstruments.Flags = 65534;
            this.ToolsNavigatorPageInstruments.LastVisibleSet = true;
            this.ToolsNavigatorPageInstruments.MinimumSize = new System.Drawing.Size(50, 50);
            this.ToolsNavigatorPageInstruments.Name = "ToolsNavigatorPageInstruments";
            this.ToolsNavigatorPageInstruments.Size = new System.Drawing.Size(324, 362);
            this.ToolsNavigatorPageInstruments.Text = "Narzedzia";
            this.ToolsNavigatorPageInstruments.ToolTipTitle = "Page ToolTip";
            this.ToolsNavigatorPageInstruments.UniqueName = "5659D9A8C6564EFF9BBCEC05F257CD03";
            this.ToolsNavigatorPageInstruments.Visible = false;
            // 
            // ListBoxTools
            // 
            this.ListBoxTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListBoxTools.Location = new System.Drawing.Point(0, 0);
            this.ListBoxTools.Name = "ListBoxTools";
            this.ListBoxTools.Size = new System.Drawing.Size(324, 362);
            this.ListBoxTools.TabIndex = 0;
            this.ListBoxTools.SelectedValueChanged += new System.EventHandler(this.onListBoxTools_Click);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.overviewControl);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(326, 109);
            this.kryptonPanel2.TabIndex = 2;
            // 
            // overviewControl
            // 
            this.overviewControl.BackColor = System.Drawing.Color.Transparent;
            this.overviewControl.Diagram = null;
            this.overviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overviewControl.ForeColor = System.Drawing.Color.Red;
            this.overviewControl.Location = new System.Drawing.Point(0, 0);
            this.overviewControl.Name = "overviewControl";
            this.overviewControl.Size = new System.Drawing.Size(326, 109);
            this.overviewControl.TabIndex = 0;
            // 
            // kryptonZoomPanel
            // 
            this.kryptonZoomPanel.Controls.Add(this.ZoomSlider);
            this.kryptonZoomPanel.Controls.Add(this.ButtonFitDocument);
            this.kryptonZoomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonZoomPanel.Location = new System.Drawing.Point(0, 109);
            this.kryptonZoomPanel.Name = "kryptonZoomPanel";
            this.kryptonZoomPanel.Size = new System.Drawing.Size(326, 29);
            this.kryptonZoomPanel.TabIndex = 1;
            // 
            // ZoomSlider
            // 
            this.ZoomSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ZoomSlider.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this.ZoomSlider.DrawBackground = true;
            this.ZoomSlider.LargeChange = 50;
            this.ZoomSlider.Location = new System.Drawing.Point(0, 0);
            this.ZoomSlider.Maximum = 200;
            this.ZoomSlider.Minimum = 20;
            this.ZoomSlider.Name = "ZoomSlider";
            this.ZoomSlider.Size = new System.Drawing.Size(291, 34);
            this.ZoomSlider.SmallChange = 20;
            this.ZoomSlider.TabIndex = 4;
            this.ZoomSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.ZoomSlider.TrackBarSize = ComponentFactory.Krypton.Toolkit.PaletteTrackBarSize.Large;
            this.ZoomSlider.Value = 20;
            this.ZoomSlider.VolumeControl = true;
            this.ZoomSlider.Scroll += new System.EventHandler(this.onZoomSlider_Scroll);
            this.ZoomSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onZoomSlider_ValueChanged);
            // 
            // ButtonFitDocument
            // 
            this.ButtonFitDocument.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonFitDocument.Location = new System.Drawing.Point(294, 0);
            this.ButtonFitDocument.Name = "ButtonFitDocument";
            this.ButtonFitDocument.Size = new System.Drawing.Size(32, 29);
            this.ButtonFitDocument.TabIndex = 3;
            this.ButtonFitDocument.Values.Image = ((System.Drawing.Image)(resources.GetObject("ButtonFitDocument.Values.Image")));
            this.ButtonFitDocument.Values.Text = "";
            this.ButtonFitDocument.Click += new System.EventHandler(this.onButtonFitDocument_Click);
            // 
            // DiagramNavigator
            // 
            this.DiagramNavigator.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.DiagramNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DiagramNavigator.Location = new System.Drawing.Point(0, 0);
            this.DiagramNavigator.Name = "DiagramNavigator";
            this.DiagramNavigator.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.DiagramNavigator.Size = new System.Drawing.Size(939, 526);
            this.DiagramNavigator.StateSelected.Tab.Back.Color1 = System.Drawing.Color.White;
            this.DiagramNavigator.TabIndex = 0;
            this.DiagramNavigator.TabStop = false;
            this.DiagramNavigator.Text = "kryptonNavigator";
            this.DiagramNavigator.SelectedPageChanged += new System.EventHandler(this.onDiagramNavigator_SelectedPageChanged);
            this.DiagramNavigator.CloseAction += new System.EventHandler<ComponentFactory.Krypton.Navigator.CloseActionEventArgs>(this.onDiagramNavigator_CloseAction);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.kryptonSplitContainer1);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 115);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(1270, 526);
            this.kryptonPanel.TabIndex = 2;
            // 
            // kryptonContextMenuItems21
            // 
            this.kryptonContextMenuItems21.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
                        this.kryptonContextMenuItem3});
            this.kryptonContextMenuItem3.Text = "Menu Item";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1270, 663);
            this.Controls.Add(this.kryptonPanel);
            this.Controls.Add(this.kryptonRibbon);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Text = "Schematic2";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.onMainForm_FormClosing);
            this.Shown += new System.EventHandler(this.onMainForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onMainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
            this.ContextMenuPalette.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).EndInit();
            this.kryptonSplitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).EndInit();
            this.kryptonSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).EndInit();
            this.kryptonSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolsNavigator)).EndInit();
            this.ToolsNavigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolsNavigatorPageStructure)).EndInit();
            this.ToolsNavigatorPageStructure.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolsNavigatorPageSymbols)).EndInit();
            this.ToolsNavigatorPageSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paletteGroupBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelScaleAndNumberOfElements)).EndInit();
            this.PanelScaleAndNumberOfElements.ResumeLayout(false);
            this.PanelScaleAndNumberOfElements.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolsNavigatorPageProperties)).EndInit();
            this.ToolsNavigatorPageProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolsNavigatorPageInstruments)).EndInit();
            this.ToolsNavigatorPageInstruments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonZoomPanel)).EndInit();
            this.kryptonZoomPanel.ResumeLayout(false);
            this.kryptonZoomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiagramNavigator)).EndInit();
            this.DiagramNavigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
