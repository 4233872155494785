/*
 * Builds the page frame and title block on the diagram's first layer. The frame is a border inset
 * by the page margins; in its bottom-right corner sits a 125 by 45 point group of text rows read
 * from language resources, the last ending with the licensee name. Every piece is locked against
 * moving, resizing, rotating and deleting. When a frame already exists, Draw rebuilds the border
 * for the current page size but keeps the existing title group and moves it to the new corner, so
 * its text survives.
 */
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing.Printing;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Schematic2.Common;

namespace Schematic2.Classes
{
    using Common = Schematic2.Common.Classes;

    /// <summary>
    /// Klasa odpowiedzialna za tworzenie tabliczki z tytułem strony
    /// </summary>
    class PageTitleCreator
    {
        private const string BorderNodeName = "Border";
        private const string TableNodeName = "Table";

        private Margins _margins;

        private Group titleTable;

        private Common.SchematicDiagram diagram;
        private Rectangle pageBorder; 

        public Group TitleTable
        {
            get { return titleTable; }
            set { }
        }

        public Node Border
        {
            get { return pageBorder; }
            set { }
        }

        /// <summary>
        /// Title block size in points. The row offsets in DrawTitleTable fill this height exactly:
        /// 15 + 10 + 10 + 10 = 45.
        /// </summary>
        private int tableBorderWidth = 125;
        private int tableBorderHeight = 45;



        public PageTitleCreator(Common.SchematicDiagram ActiveDiagram)
        {
            diagram = ActiveDiagram;
        }



        /// <summary>
        /// Rysuje ramkę dokumentu i tabliczkę z tytułem
        /// </summary>
        public void Draw()
        {
            // An empty first layer means no frame exists yet, so both pieces are built and added
            // as new.
            if (diagram.Model.Layers[0].Nodes.Count == 0)
            {
                pageBorder = DrawPageBorder();
                titleTable = DrawTitleTable();

                AddTitleElement(diagram, pageBorder);
                AddTitleElement(diagram, titleTable);
            }
            else
            {
                pageBorder = DrawPageBorder();
                titleTable = DrawTitleTable();

                // Index 1 is taken as the title group because AddTitleElement always adds the
                // border first and the table second. Moving is briefly allowed so the pin point
                // can be changed, then locked again.
                diagram.Model.Layers[0].Nodes[1].EditStyle.AllowMove = true;
                diagram.Model.Layers[0].Nodes[1].PinPoint = titleTable.PinPoint;
                diagram.Model.Layers[0].Nodes[1].EditStyle.AllowMove = false;

                titleTable = (Group)diagram.Model.Layers[0].Nodes[1];
                // The count is read once and the loop always takes the first node, so it relies on
                // each removal dropping that node from the layer's list.
                int count = diagram.Model.Layers[0].Nodes.Count;
                for (int i = 0; i < count; i++)
                {
                    Node node = diagram.Model.Layers[0].Nodes[0];
                    node.EditStyle.AllowDelete = true;
                    diagram.Model.RemoveChild(node);
                }

                // The kept group is restyled so it carries the current lock settings before being
                // re-added.
                SetStyle(titleTable);

                AddTitleElement(diagram, pageBorder);
                AddTitleElement(diagram, titleTable);
            }
        }

        /// <summary>
        /// Adds the title element.
        /// </summary>
        /// <param name="diagram">Active diagram</param>
        /// <param name="element">The new element</param>
        private void AddTitleElement(Diagram diagram, Node element)
        {
            // The element is both listed in the first layer's nodes and appended to the model.
            // That layer is also recorded on the element itself and on all its children.
            AddTitleLayerToElement(diagram, element);
            diagram.Model.Layers[0].Nodes.Add(element);
            diagram.Model.AppendChild(element);
        }

        /// <summary>
        /// Adds page title layer to an element
        /// </summary>
        /// <param name="diagram">Active diagram</param>
        /// <param name="element">Node</param>
        private static void AddTitleLayerToElement(Diagram diagram, Node element)
        {
            element.Layers.Add(diagram.Model.Layers[0]);
            if (element is Group)
            {
                // Recurses into groups so every row inside the title group also belongs to the
                // first layer.
                for (int i = 0; i < ((Group)element).ChildCount; i++)
                {
                    AddTitleLayerToElement(diagram, ((Group)element).GetChild(i));
                }
            }
        }

        /// <summary>
        /// Rysuje tabliczkę z tytułem
        /// </summary>
        private Group DrawTitleTable()
        {
            Group titleTable = new Group();
            titleTable.Name = "titleTable";
            SetStyle(titleTable);

            Rectangle tableBorder = DrawTableBorder(pageBorder);
            SetStyle(tableBorder);
            tableBorder.EditStyle.AllowSelect = false;
            titleTable.AppendChild(tableBorder);

            string text = Program.Lang.ReadString("Title", "Line1", "!!!");
            TextNode line1 = DrawTableRow(tableBorder, 15, tableBorderWidth, 0, text);
            SetStyle(line1);
            titleTable.AppendChild(line1);

            text = Program.Lang.ReadString("Title", "Line2", "!!!");
            TextNode line2 = DrawTableRow(tableBorder, 10, 75, 15, text);
            SetStyle(line2);
            titleTable.AppendChild(line2);

            text = Program.Lang.ReadString("Title", "Line3", "!!!");
            TextNode line3 = DrawTableRow(tableBorder, 10, 50, 15,75, text);
            SetStyle(line3);
            titleTable.AppendChild(line3);

            text = Program.Lang.ReadString("Title", "Line4", "!!!");
            TextNode line4 = DrawTableRow(tableBorder, 10, 75, 25, text);
            SetStyle(line4);
            titleTable.AppendChild(line4);

            text = Program.Lang.ReadString("Title", "Line5", "!!!");
            TextNode line5 = DrawTableRow(tableBorder, 10, 50, 25, 75, text);
            SetStyle(line5);
            titleTable.AppendChild(line5);

            text = Program.Lang.ReadString("Title", "Line6", "!!!");
            // Appends the licensee, or the demo placeholder, to this row; the row is made
            // unselectable and disabled so it cannot be edited.
            text += Registration.UserName;
            TextNode line6 = DrawTableRow(tableBorder, 10, tableBorderWidth, 35, text);
            SetStyle(line6);
            line6.EditStyle.AllowSelect = false;
            line6.EditStyle.Enabled = false;
            titleTable.AppendChild(line6);

            return titleTable;
        }

        private Rectangle DrawPageBorder()
        {
            int left;
            int width;
            int height;

            Margins margins = diagram.View.PageSettings.Margins;

            // PageSettings.Margins are in hundredths of an inch; each is divided by 10 and used in
            // the program's measurement unit (Program.DefaultMeasurementUnit). Example: a logical
            // width of 210 with left and right margins of 100 gives a border at x 10 with width 190.
            left = margins.Left / 10;
            int top = margins.Top / 10;
            width = (int)diagram.Model.LogicalSize.Width - margins.Left / 10 - margins.Right / 10;
            height = (int)diagram.Model.LogicalSize.Height - margins.Top / 10 - margins.Bottom / 10;

            Rectangle pageBorder = new Rectangle(left, top, width, height, Program.DefaultMeasurementUnit);
            pageBorder.FillStyle.Color = System.Drawing.Color.Transparent;
            pageBorder.EnableCentralPort = false;
            SetStyle(pageBorder);
            pageBorder.Name = BorderNodeName;
            pageBorder.EditStyle.AllowSelect = false;
            
            return pageBorder;
        }

        private Rectangle DrawTableBorder(Rectangle pageBorder)
        {
            // Places the block so its right and bottom edges line up with the page border's.
            float x = pageBorder.BoundingRectangle.X + pageBorder.BoundingRectangle.Width - tableBorderWidth;
            float y = pageBorder.BoundingRectangle.Y + pageBorder.BoundingRectangle.Height - tableBorderHeight;

            Rectangle tableBorder = new Rectangle(x, y, tableBorderWidth, tableBorderHeight, Program.DefaultMeasurementUnit);
            tableBorder.FillStyle.Color = System.Drawing.Color.Transparent;
            tableBorder.EnableCentralPort = false;

            return tableBorder;
        }

        private TextNode DrawTableRow(Rectangle container, int height, int width, int indention, string text)
        {
            return DrawTableRow(container, height, width, indention, 0, text);
        }

        private TextNode DrawTableRow(Rectangle container, int height, int width, int indentionY, int indentionX, string text)
        {
            // Adding 0.5 before the cast rounds a positive origin to the nearest whole point, e.g.
            // 697.6 becomes 698, before the row offsets are added.
            int x = (int)(container.BoundingRectangle.X + 0.5) + indentionX;
            int y = (int)(container.BoundingRectangle.Y + 0.5) + indentionY;

            // The Rectangle only supplies the bounds for the TextNode; only the TextNode is
            // returned and placed.
            Rectangle row = new Rectangle(x, y, width, height, Program.DefaultMeasurementUnit);
            TextNode textNode = new TextNode(text, row.BoundingRectangle, Program.DefaultMeasurementUnit);
            row.FillStyle.Color = System.Drawing.Color.Transparent;
            row.EnableCentralPort = false;

            return textNode;
        }

        private void SetStyle(Node node)
        {
            // Nodes stay selectable and enabled, while moving, resizing, rotating, vertex edits
            // and deletion are turned off and the pin point and rotation handle are hidden.
            node.EditStyle.AllowSelect = true;
            node.EditStyle.Enabled = true;

            node.EditStyle.AllowMoveX = false;
            node.EditStyle.AllowMoveY = false;
            node.EditStyle.AllowChangeHeight = false;
            node.EditStyle.AllowChangeWidth = false;
            node.EditStyle.AllowRotate = false;
            node.EditStyle.AllowVertexEdit = false;
            node.EditStyle.AllowChangeHeight = false;
            node.EditStyle.AllowChangeWidth = false;
            node.EditStyle.AllowDelete = false;
            node.EditStyle.HidePinPoint = true;
            node.EditStyle.HideRotationHandle = true;
            node.EnableCentralPort = false;
        }
    }
}
