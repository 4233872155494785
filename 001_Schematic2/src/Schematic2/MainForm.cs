/*
 * Declares the main window's state and the components its ribbon, menus and side panels are built
 * from, as one part of the partial MainForm class. NewFileCounter hands out the next sequence
 * number as text each time it is read, so every read advances the shared _newFileCounter.
 * activeDiagram wraps _activeDiagram, the diagram the form acts on. The three Selected...Tool
 * fields hold Syncfusion Tool instances, and loadedPalettes maps each SymbolPalette to a string.
 * The remaining fields are only references, so declaring them creates nothing and each stays null
 * until assigned; the Krypton ones nest as ribbon tab, group, container and item, or as menu, item
 * collection and entry.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Syncfusion.Diagram;
using System.Collections.Generic;
using System.Windows.Forms;
using Schematic2.Common.Classes;
using RibbonAbout;

namespace Schematic2
{
    public partial class MainForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        //---------------------------------------------------------
        private string NewFileCounter
        {
            // The getter has a side effect: every read advances the counter, including a read made
            // by a debugger watch or a property grid, so read it once per new file and keep the
            // result.
            get
            {
                // The increment happens before the value is read, so a counter at 0 yields "1" on
                // the first read and "2" on the next; past int.MaxValue an unchecked increment
                // wraps to a negative number.
                _newFileCounter++;
                // The number comes back as plain decimal text with no padding, so the tenth value
                // is "10" and the ninth is "9", and names built from it vary in width.
                return _newFileCounter.ToString();
            }
            // Assignments compile but are thrown away, so the sequence cannot be reset through
            // this property; writing NewFileCounter = "0" leaves _newFileCounter unchanged.
            set { }
        }

        //---------------------------------------------------------
        private Common.Classes.SchematicDiagram activeDiagram
        {
            // Returns the stored reference as it is, with no lazy creation, so it is null until
            // something assigns it and callers must check before use.
            get { return _activeDiagram; }
            // Stores the value with no null check, no change notification and no copy, so setting
            // it does not by itself update any of the panels that show a diagram.
            set { _activeDiagram = value; }
        }
        //---------------------------------------------------------
        private Syncfusion.Windows.Forms.Diagram.Tool SelectedLineTool;
        //---------------------------------------------------------
        private Syncfusion.Windows.Forms.Diagram.Tool SelectedShapeTool;
        //---------------------------------------------------------
        private Syncfusion.Windows.Forms.Diagram.Tool SelectedCurveTool;
        //---------------------------------------------------------
        private Common.Classes.SchematicDiagram _activeDiagram;
        //---------------------------------------------------------
        private System.Collections.Generic.Dictionary<Syncfusion.Windows.Forms.Diagram.SymbolPalette, String> loadedPalettes;
        //---------------------------------------------------------
        private System.Windows.Forms.StatusStrip statusStrip;
        /// <summary>
        /// KryptonRibbon is the container for KryptonRibbonTab objects such as TabBasicElements,
        /// TabSettings and TabOperations, and it also owns the quick access toolbar buttons and an
        /// application button menu.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab TabBasicElements;
        /// <summary>
        /// A month calendar entry inside a Krypton context menu reports selected dates rather than
        /// acting like a clickable menu item.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuMonthCalendar kryptonContextMenuMonthCalendar1;
        /// <summary>
        /// KryptonContextMenuItems is a collection that groups entries; a KryptonContextMenuItem
        /// that holds such a collection shows it as a submenu, and the numbered collections add no
        /// behaviour of their own.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems9;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems10;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuNew;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuOpenFile;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuSave;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuSaveAs;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuProgram;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems12;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuManual;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuReportBug;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuRegistration;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuAbout;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems11;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems14;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems15;
        /// <summary>
        /// An image-select entry shows a grid of images from an ImageList and reports the chosen
        /// one by index, so its meaning depends on the order of images in that list.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect kryptonContextMenuImageSelect2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect kryptonContextMenuImageSelect3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems16;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton7;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton8;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton9;
        /// <summary>
        /// A KryptonRibbonGroup does not hold buttons directly; it holds containers such as
        /// KryptonRibbonGroupTriple or KryptonRibbonGroupLines, and those hold the buttons.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupTools;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupColors;
        /// <summary>
        /// A triple holds at most three items and shows them large or stacked, depending on how
        /// much width the ribbon has.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupMainTools;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonSelectTool;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonPanTool;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonBitmapTool;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonTextTool;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl kryptonRibbonGroupCustomControl1;
        /// <summary>
        /// KryptonColorButton is a toolkit control rather than a ribbon item, so it can sit in the
        /// ribbon only inside a KryptonRibbonGroupCustomControl host; it reports picks through
        /// SelectedColor and SelectedColorChanged.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton silverDown;
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton ButtonLineColor;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl kryptonRibbonGroupCustomControl2;
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton ButtonFillColor;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupFilling;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl kryptonRibbonGroupCustomControl3;
        /// <summary>
        /// A lines container lays its items out in one or more rows, so small controls such as
        /// combo boxes and numeric boxes can sit side by side.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        /// <summary>
        /// The ribbon combo box's Text can hold a value that is not among its Items, and
        /// SelectedIndex is -1 in that case.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox FillingStyleComboBox;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl kryptonRibbonGroupCustomControl4;
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton ButtonFillForeColor;
        /// <summary>
        /// A KryptonContextMenu is a component, not a control: it is shown on demand, and its
        /// entries live in item collections such as ContextMenuRMBItems.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu ContextMenuRMB;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems ContextMenuRMBItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBNodeProperties;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupLineProp;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        /// <summary>
        /// Its Value is a decimal held between Minimum and Maximum, so using it as a float pen
        /// width needs an explicit cast.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupNumericUpDown NumLineWidth;
        /// <summary>
        /// A ButtonSpecAny is a small button attached to the edge of a host control rather than a
        /// control of its own; it raises its own Click, separate from the host's value changes.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny ButtonSetLineWidth;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny ButtonNoForeFilling;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab TabSettings;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupGrid;
        /// <summary>
        /// A gallery range gives a heading to a run of image indexes, from a start index to an end
        /// index, inside a ribbon gallery.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonGalleryRange kryptonGalleryRange1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple11;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonGridStyleLines;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonGridStyleDots;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupPage;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple12;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonPageMargins;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple13;
        /// <summary>
        /// Like NumLineWidth, its decimal Value stays within Minimum and Maximum, and typed input
        /// outside that range is clamped.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupNumericUpDown NumericUpDownGridStep;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny ButtonSetGridStep;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab TabOperations;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupRotate;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple14;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonRotateLeft;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonRotateRight;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonFlipVertical;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple15;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonFlipHorizontal;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupNode;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple16;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonBringFront;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonSendBack;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupAlign;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple17;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonAlignLeft;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonAlignRight;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonAlignTop;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonBringForward;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple18;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonSendBackward;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple20;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonAlignBottom;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple19;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonAlignCenter;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonAlignMiddle;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple21;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonUngroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupLayout;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple22;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonSameHeight;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonSameWidth;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonSpaceAcross;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple23;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonSpaceDown;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonSameSize;
        /// <summary>
        /// Together with ButtonGridStyleLines and ButtonGridStyleDots this forms a set of choices,
        /// but ribbon buttons do not uncheck one another automatically, so code that sets Checked
        /// has to keep only one of them checked.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonGridStyleNoGrid;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup kryptonRibbonGroup14;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox ComboBoxFontFamilies;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupNumericUpDown NumericUpDownFontSize;
        /// <summary>
        /// When a ribbon group button's ButtonType is Check, its Checked property holds an on or
        /// off state that code can set without raising Click.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonTextBold;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonTextItalic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonTextUnderlined;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonTextJustifyLeft;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonTextJustifyCenter;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonTextJustifyRight;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonShowRulers;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonSnapToGrid;
        /// <summary>
        /// Unlike the toolkit colour buttons above, KryptonRibbonGroupColorButton is a native
        /// ribbon item and needs no custom control host; it also reports picks through
        /// SelectedColor.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupColorButton ButtonTextColor;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple24;
        /// <summary>
        /// A ribbon group button opens the KryptonContextMenu assigned to it when its ButtonType is
        /// DropDown or Split; with Split, the main part still raises its own Click.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonShapes;
        /// <summary>
        /// Each drawing menu holds entries for several kinds of shape, and the entry's own Click
        /// event, not the menu, tells which kind was chosen.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu ContextMenuShapes;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems ContextMenuShapesItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuShapesRectangle;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuShapesRoundedRectangle;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuShapesEllipse;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuShapesPolygon;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuShapesClosedCurve;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect kryptonContextMenuImageSelect1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonLines;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu ContextMenuLines;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems ContextMenuLinesItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuLinesLine;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuLinesPolyline;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuLinesOrthogonal;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonCurves;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu ContextMenuCurves;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems ContextMenuCurvesItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuCurvesCurve;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuCurvesArc;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuCurvesBezier;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuLinesPencil;
        /// <summary>
        /// Quick access toolbar buttons sit outside the tabs, so they stay visible whichever tab is
        /// selected.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton QATButtonUndo;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton QATButtonRedo;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton QATButtonCopy;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton QATButtonCut;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton QATButtonPaste;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonPageSize;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu ContextMenuPageSize;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems2;
        /// <summary>
        /// Declared as radio button entries rather than plain items, the page sizes each carry
        /// their own Checked state, and the chosen size is read from whichever one is checked.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton ContextMenuPageSizeA1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton ContextMenuPageSizeA2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton ContextMenuPageSizeA3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton ContextMenuPageSizeA4;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton ContextMenuPageSizeA0;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuPrintPreview;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuPrint;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonRotatePage;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonPageTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBAutoName;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuExport;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuDrawWizard;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupText;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton10;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton11;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines4;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox kryptonRibbonGroupComboBox1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupNumericUpDown kryptonRibbonGroupNumericUpDown1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton4;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton6;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupColorButton kryptonRibbonGroupColorButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems4;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems6;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems8;
        /// <summary>
        /// A menu entry that owns a KryptonContextMenuItems collection opens it as a submenu, so
        /// the rotate and resize entries can branch into the further entries declared after them.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBRotate;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems13;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBRotateP45;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBRotateP90;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBRotateP180;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBRotateM90;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBRotateM45;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems7;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBUngroup;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems5;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems17;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBSize;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems18;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRmbResizeDouble;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRmbResizeHalf;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuRMBLock;
        /// <summary>
        /// A standard WinForms ContextMenuStrip rather than a Krypton menu; any control, Syncfusion
        /// ones included, accepts it through its ContextMenuStrip property, and its items raise
        /// ToolStripMenuItem.Click.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ContextMenuPalette;
        private System.Windows.Forms.ToolStripMenuItem ContextMenuPaletteReload;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu ContextMenuPage;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems19;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuPageRename;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuStartEditor;
        /// <summary>
        /// Check that ShowDialog returned DialogResult.OK before using FileName, because Cancel
        /// returns without a new choice.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripMenuItem ContextMenuPaletteOptions;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuOptions;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems20;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuOptionsPalettes;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup GroupHistory;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        /// <summary>
        /// A ribbon custom control host: a plain WinForms control such as a PaletteGroupView can
        /// appear in the ribbon only when it is wrapped this way.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl GroupLastSymbols;
        private Syncfusion.Windows.Forms.Diagram.Controls.PaletteGroupView GroupPaletteHistory;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuUpdate;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuLinesRuler;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuHotkeys;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem MainMenuOptionsDiagramName;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonZoomTool;
        /// <summary>
        /// The one public field; a KryptonManager's palette settings apply to every Krypton control
        /// in the application, so changing them restyles other forms as well.
        /// </summary>
        public ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuLinesPointer;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuCurvesSemiCircle;
        /// <summary>
        /// Each split container divides its area into Panel1 and Panel2 with a movable splitter;
        /// collapsing a panel hides it without disposing its controls.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer2;
        /// <summary>
        /// A KryptonNavigator shows one KryptonPage at a time, and its pages are KryptonPage
        /// objects like the ToolsNavigatorPage fields.
        /// </summary>
        private ComponentFactory.Krypton.Navigator.KryptonNavigator ToolsNavigator;
        private ComponentFactory.Krypton.Navigator.KryptonPage ToolsNavigatorPageStructure;
        /// <summary>
        /// DocumentExplorer shows the nodes of an attached diagram model as a tree and has nothing
        /// to list until a model is attached.
        /// </summary>
        private Syncfusion.Windows.Forms.Diagram.Controls.DocumentExplorer documentExplorer;
        private ComponentFactory.Krypton.Navigator.KryptonPage ToolsNavigatorPageSymbols;
        /// <summary>
        /// PaletteGroupBar shows SymbolPalette objects, the same type that loadedPalettes uses as
        /// keys.
        /// </summary>
        private Syncfusion.Windows.Forms.Diagram.Controls.PaletteGroupBar paletteGroupBar;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel PanelScaleAndNumberOfElements;
        private ComponentFactory.Krypton.Navigator.KryptonPage ToolsNavigatorPageProperties;
        /// <summary>
        /// PropertyEditor displays the properties of the diagram object it is bound to.
        /// </summary>
        private Syncfusion.Windows.Forms.Diagram.Controls.PropertyEditor propertyEditor;
        private ComponentFactory.Krypton.Navigator.KryptonPage ToolsNavigatorPageInstruments;
        /// <summary>
        /// SelectedIndex is -1 while nothing is selected, so code that reads SelectedItem must
        /// allow for null.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonListBox ListBoxTools;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        /// <summary>
        /// OverviewControl draws a scaled-down view of the diagram it is attached to and lets the
        /// user move the visible region from there.
        /// </summary>
        private Syncfusion.Windows.Forms.Diagram.Controls.OverviewControl overviewControl;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonZoomPanel;
        /// <summary>
        /// A track bar's Value is an integer kept between Minimum and Maximum, so any zoom factor
        /// taken from it changes in whole steps.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTrackBar ZoomSlider;
        private ComponentFactory.Krypton.Toolkit.KryptonButton ButtonFitDocument;
        /// <summary>
        /// A second KryptonNavigator; its SelectedPage is null while it holds no pages, so reading
        /// the current page needs a null check.
        /// </summary>
        private ComponentFactory.Krypton.Navigator.KryptonNavigator DiagramNavigator;
        /// <summary>
        /// KryptonNumericUpDown exposes a decimal Value kept within Minimum and Maximum, so a count
        /// taken from it needs an explicit conversion to int.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown symbolsCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel LabelElementsToAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numScale;
        /// <summary>
        /// Checked is a plain bool; CheckState also has an Indeterminate value when ThreeState is
        /// turned on.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox CheckBoxScaleElements;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        /// <summary>
        /// Like ButtonShapes, this is a ribbon button that can open a KryptonContextMenu such as
        /// ContextMenuLineStyles when it is set to a drop-down type.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ButtonLineStyles;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu ContextMenuLineStyles;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems ContextMenuItemsLineStyles;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuItemsLineStyleSolid;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuItemsLineStyleDot;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuItemsLineStyleDashDot;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ContextMenuItemsLineStyleDash;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems21;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem3;
        /// <summary>
        /// The three radio entries that follow each carry their own Checked state, so a width
        /// chosen from this menu is read from whichever one is checked.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu ContextMenuLinesSize;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton kryptonContextMenuRadioButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton kryptonContextMenuRadioButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton kryptonContextMenuRadioButton3;
        /// <summary>
        /// The last of the numbered item collections; like the others, it only groups entries.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems22;

    }
}
