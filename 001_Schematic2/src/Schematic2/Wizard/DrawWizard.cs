/*
 * Builds lists of diagram nodes for one floor-plan drawing described by a Drawing object, using
 * symbols read from palette files in the default palettes catalog. Draw stores the Drawing in the
 * dr field, which the later builders read, and then either outlines a room or builds a
 * switchboard. A room is a closed polyline outline with light symbols spread evenly along its four
 * sides, plus a group of socket and custom symbols placed on the outline's pin point. A
 * switchboard is one bordered group of circuit or fuse symbols and custom symbols. Symbols are
 * cloned from the loaded palettes, sized to 10 mm and positioned after converting millimetres to
 * pixels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

using Syncfusion.Windows.Forms.Diagram.Controls;

using Syncfusion.Runtime.Serialization;
using System.Runtime.Serialization;
using Syncfusion.Shared;


using Syncfusion.Windows.Forms;

using System.IO;

using Syncfusion.Windows.Forms.Diagram.Printing;

using System.Diagnostics;
using System.Xml.Serialization;


using System.Drawing.Printing;
namespace Schematic2.Wizard
{
    /// <summary>
    /// Klasa rysująca planty kondygnacji.
    /// </summary>
    class DrawWizard
    {
        #region Fields
        /// <summary>
        /// Rysunecki do narysowania.
        /// </summary>
        private Drawing dr = new Drawing();

        /// <summary>
        /// Ścieżka do składników.
        /// </summary>
        private string palettesPath = Program.DefaultPalettesCatalog + System.IO.Path.DirectorySeparatorChar;

        #endregion Fields

        #region Definitions

        /// <summary>
        /// Nazwy składników
        /// </summary>
        #region Element names

        private static string lightOutletElementName = "Gniazdo wtykowe instalacyjne";
        /// <summary>
        /// These names are matched exactly against Node.Name in GetSymbolNode; a name not found in
        /// its palette yields no symbol.
        /// </summary>
        private static string onePhaseCircuitElementName = "Obwod 1f";
        /// <summary>
        /// The second name of each pair is looked up in Bezpieczniki.edp when the chosen element
        /// type is not Type1.
        /// </summary>
        private static string onePhaseCircuitElementName2 = "S xx1";
        private static string threePhaseCircuitElementName = "Obwod 3f";
        private static string threePhaseCircuitElementName2 = "S xx3";
        private static string switchElementName = "Wypust oswietleniowy";

        #endregion Element names

        #endregion Definitions

        /// <summary>
        /// Wstawienie pokoju.
        /// </summary>
        /// <returns>Lista elementów kondygnacji.</returns>
        private List<Node> CreateRoom(Syncfusion.Windows.Forms.Diagram.Controls.Diagram activeDiagram)
        {
            List<Node> nodes = new List<Node>();

            //Utworzenie zarysu pokoju.
            Node walls  = DrawLineWalls(activeDiagram);
            // The outline's measurement unit is set to the program default before the light and
            // group placement below reads its size, bounding rectangle and pin point.
            walls.MeasurementUnit = Program.DefaultMeasurementUnit;
            nodes.Add(walls);

            //Dodanie wypustów oświetlenia.
            List<Node> lightOutlets = DrawLights(walls, activeDiagram);
            // Lights follow the outline in the returned list, and the other elements come last.
            foreach (Node n in lightOutlets)
            {
                nodes.Add(n);
            }

            //Dodanie gniazde słaboprrądowych i dodatkowego osprzętu.
            List<Node> others = DrawOtherElements(walls, activeDiagram);
            foreach (Node n in others)
            {
                nodes.Add(n);
            }

            return nodes;
        }

        /// <summary>
        /// Wstawienie prostokąta.
        /// </summary>
        /// <param name="diagram">Aktywny diagram.</param>
        private Syncfusion.Windows.Forms.Diagram.Rectangle DrawWalls(Syncfusion.Windows.Forms.Diagram.Controls.Diagram diagram)
        {
            int left;
            int top;
            int width;
            int height;

            // Margins are integer values, so these divisions truncate; with margins of 100 on
            // every side, left and top are 20 and the width is the logical width less 20.
            Margins margins = diagram.View.PageSettings.Margins;
            left = margins.Left/5;
            top = margins.Top/5;
            width = (int)diagram.Model.LogicalSize.Width-(margins.Left/10)-(margins.Right/10);
            height = (int)diagram.Model.LogicalSize.Height-(margins.Top/10)-(margins.Bottom/10);

            // The rectangle covers 72% of the computed width and height, truncated to whole units,
            // in millimetres, with a transparent fill.
            Syncfusion.Windows.Forms.Diagram.Rectangle walls = new Syncfusion.Windows.Forms.Diagram.Rectangle(
                    (float)left,
                    (float)top,
                   (float)(int)(width * 0.72),
                   (float)(int)(height * 0.72),
                   Syncfusion.Windows.Forms.Diagram.MeasureUnits.Millimeter
              );
            walls.FillStyle.Color = Color.Transparent;
            walls.EnableCentralPort = false;
            return walls;
        }

        /// <summary>
        /// Builds the room outline as a closed polyline in pixel coordinates; sizes are computed in
        /// millimetres the same way as in DrawWalls and each corner is converted with ToPixel.
        /// </summary>
        private PolylineNode DrawLineWalls(Syncfusion.Windows.Forms.Diagram.Controls.Diagram diagram)
        {
            float left;
            float top;
            float width;
            float height;

            Margins margins = diagram.View.PageSettings.Margins;
            // Although the variables are float, margins.Left / 5 is integer division, so a left
            // margin of 104 gives 20, not 20.8.
            left = margins.Left / 5;
            top = margins.Top / 5;
            width = (int)diagram.Model.LogicalSize.Width - (margins.Left / 10) - (margins.Right / 10);
            height = (int)diagram.Model.LogicalSize.Height - (margins.Top / 10) - (margins.Bottom / 10);

            // Example: margins of 100 and a logical size of 210 by 297 give left 20, top 20, width
            // 190 and height 277, so the corners in millimetres are (20,20), (156.8,20),
            // (156.8,219.44) and (20,219.44).
            PointF p1 = new PointF(ToPixel(left), ToPixel(top));
            PointF p2 = new PointF(ToPixel(left + width * 0.72f), ToPixel(top));
            PointF p3 = new PointF(ToPixel(left + width * 0.72f), ToPixel(top + height * 0.72f));
            PointF p4 = new PointF(ToPixel(left), ToPixel(top + height * 0.72f));
            // Repeating p1 as the fifth point closes the outline.
            PolylineNode walls = new PolylineNode(
                new PointF[5] { p1, p2, p3, p4, p1 });
            walls.EnableCentralPort = false;
            return walls;
        }

        /// <summary>
        /// Dodanie oświetlenia.
        /// </summary>
        /// <param name="walls">Ściany.</param>
        /// <param name="activeDiagram">Aktywny diagram.</param>
        /// <returns>Wypusty oświetlenia.</returns>
        private List<Node> DrawLights(Node walls,Syncfusion.Windows.Forms.Diagram.Controls.Diagram activeDiagram)
        {
            List<Node> stdElements = new List<Node>();

            // The palette file is read from disk on every call; the light symbol is then scaled to
            // 10 mm wide with its aspect ratio kept.
            SymbolPalette currentPalette = this.LoadPalette(palettesPath + "Gniazda.edp");
            Node light = GetSymbolNode(currentPalette,lightOutletElementName);
            this.ScaleNode(light, 10);

            // Walls 1 to 4 are the top, right, bottom and left sides, as set by the start points
            // and step directions chosen for each; every call appends that wall's lights to
            // stdElements.
            for (int i = 1; i <= 4; i++)
            {
                DrawLights(walls, stdElements, light, i);
            }

            return stdElements;
        }

        /// <summary>
        /// Dodanie pozostałego osprzętu.
        /// </summary>
        private List<Node> DrawOtherElements(Node walls, Syncfusion.Windows.Forms.Diagram.Controls.Diagram activeDiagram)
        {
            List<Node> stdElements = new List<Node>();

            // The socket symbol is cloned once per one-phase socket in the Drawing; with a count
            // of zero no copies are made.
            SymbolPalette currentPalette = this.LoadPalette(palettesPath + "Swiatlo.edp");
            Node switchOutlet = GetSymbolNode(currentPalette, switchElementName);
            this.ScaleNode(switchOutlet, 10);

            List<Node> others = new List<Node>();
            if (dr.OnePhaseSocketCount > 0)
            {
                for (int i = 0; i <dr.OnePhaseSocketCount; i++)
                {
                    others.Add((Node)switchOutlet.Clone());
                }
            }
            // Custom entries are appended after the sockets, in list order.
            if (dr.CustomRoomElements.Count>0)
            {
                others.AddRange(LoadCustomNodes(dr.CustomRoomElements));
            }

            // All these elements go into a single group without a border; when the list is empty
            // nothing is added and the method returns an empty list.
            if (others.Count > 0)
            {
                    Node group = DrawGroupOfElements(activeDiagram, others, false);
                    group.MeasurementUnit = Program.DefaultMeasurementUnit;
                    // The group is then moved so its pin point matches the outline's, replacing
                    // the centre-of-control placement done in DrawGroupOfElements.
                    group.PinPoint = walls.PinPoint;
                    stdElements.Add(group);

            }
            return stdElements;
        }

        /// <summary>
        /// Places this wall's share of the light outlets. The total is split evenly over four walls
        /// and the remainder goes one each to the lowest-numbered walls: with 10 outlets each wall
        /// gets 2, the remainder is 2, so walls 1 and 2 get 3 and walls 3 and 4 get 2.
        /// </summary>
        private Node DrawLights(Node walls, List<Node> stdElements, Node light, int wallNo)
        {
            //ilość ścianek / ilość ścian
            int wallOutletCount = dr.LightOutletCount / 4;
            //reszta 
            int wallOutletCountRest = dr.LightOutletCount - (wallOutletCount * 4);

            float wallLength = getWallLength(walls, wallNo);

            //odległości początku ściany od rogu
            PointF WallStartPosition = getWallStartPosition(walls, wallNo, light.Size.Height / 2);

            //przypisanie kopii kontrolki diagramu światła
            light = (Node)light.Clone();
            // The first light starts at the wall's start point; the clone taken just before keeps
            // the caller's template node unchanged across the four walls.
            light.PinPoint = WallStartPosition;


            //obliczenir ilości świateł do narysowania na ścianie
            int lightCount = wallOutletCountRest >= wallNo ? wallOutletCount + 1 : wallOutletCount;

            //odległości każdego światła od ściany na którym się znajduje
            //obliczenie pozycji każdego światła
            for (int j = 1; j <= lightCount; j++)
            {
                // Lights are spaced at length / (count + 1), so they sit evenly between the
                // corners: a 100 mm wall with 3 lights gets 25 mm steps and lights at 25, 50 and
                // 75 mm from the start. Each step adds to the previous pin point, so the loop
                // relies on light carrying over from the last iteration.
                SizeF increment = getIncrement(wallNo, wallLength, lightCount);

                light.PinPoint = getLightPinPoint(light, increment);
                // Rotation is 0, 90, 180 and 270 degrees for walls 1 to 4.
                light.RotationAngle = 90 * (wallNo - 1);

                stdElements.Add(light);

                // A fresh clone is taken after each add so the node already in stdElements keeps
                // its position; the clone starts at the pin point of the last added light.
                light = (Node)light.Clone();
            }
            // The returned node is the clone made after the last added light, not one held in
            // stdElements.
            return light;
        }

        private float getWallLength(Node walls, int wallNo)
        {
            // Odd walls run horizontally and use the width; even walls run vertically and use the
            // height.
            return wallNo % 2 == 0 ? walls.Size.Height : walls.Size.Width;
        }

        /// <summary>
        /// Returns the starting point of wall i in pixels, offset inward from that edge by
        /// sizeCorrection (half the light's height); any wall number outside 1 to 4 gives the
        /// origin.
        /// </summary>
        private PointF getWallStartPosition(Node walls, int i, float sizeCorrection)
        {
            PointF WallStartPosition;
            // The bounding rectangle is treated as millimetres and converted to pixels here.
            float Left = MeasureUnitsConverter.Convert(walls.BoundingRectangle.X, MeasureUnits.Millimeter, MeasureUnits.Pixel);
            float Top = MeasureUnitsConverter.Convert(walls.BoundingRectangle.Y, MeasureUnits.Millimeter, MeasureUnits.Pixel);

            switch (i)
            {
                case 1:
                    WallStartPosition = new PointF(
                    Left, Top + sizeCorrection);
                    break;
                case 2:
                    WallStartPosition = new PointF(MeasureUnitsConverter.Convert(walls.BoundingRectangle.X + walls.Size.Width, MeasureUnits.Millimeter, MeasureUnits.Pixel) - sizeCorrection, Top);
                    break;
                case 3:
                    WallStartPosition = new PointF(Left, MeasureUnitsConverter.Convert(walls.BoundingRectangle.Y + walls.Size.Height, MeasureUnits.Millimeter, MeasureUnits.Pixel) - sizeCorrection);
                    break;
                case 4:
                    WallStartPosition = new PointF(Left + sizeCorrection, Top);
                    break;
                default:
                    WallStartPosition = new PointF(0, 0);
                    break;

            }
            return WallStartPosition;
        }

        private SizeF getIncrement(int wallNo, float length, int elements)
        {
            // The length is divided before being converted from millimetres to pixels; when called
            // from the loop, elements is at least 1, so the divisor is at least 2.
            float increment = MeasureUnitsConverter.Convert(length / (elements + 1), MeasureUnits.Millimeter, MeasureUnits.Pixel);
            if (wallNo % 2 == 0)
                return new SizeF(0, increment);
            else
                return new SizeF(increment, 0);
        }

        private PointF getLightPinPoint(Node light, SizeF increment)
        {
            return new PointF(light.PinPoint.X + increment.Width, light.PinPoint.Y + increment.Height);
        }

        /// <summary>
        /// Początek wypustów oświetleniowych.
        /// </summary>
        private PointF getOutletsPinPoint(Node walls)
        {
            // Converts the outline's pin point from millimetres to pixels.
            return new PointF(ToPixel(walls.PinPoint.X), ToPixel(walls.PinPoint.Y));
        }

        /// <summary>
        /// Stores drawing in dr before dispatching, since the builders below read counts and
        /// element lists from dr. Empty and unrecognised drawing types return an empty list.
        /// </summary>
        internal List<Node> Draw(Drawing drawing, Syncfusion.Windows.Forms.Diagram.Controls.Diagram activeDiagram)
        {
            List<Node> nodes = new List<Node>();
            this.dr = drawing;
            switch (dr.DrawType)
            {
                case DrawingTypes.Switch:
                    nodes = CreateSwitch(activeDiagram);
                    break;
                case DrawingTypes.Empty:
                    break;
                case DrawingTypes.Room:
                    nodes = CreateRoom(activeDiagram);
                    break;
                default:
                    break;
            }
            return nodes;
        }

        /// <summary>
        /// Reads a SymbolPalette from a file, first as a binary stream and, after a
        /// SerializationException, again as a SOAP stream; both formatters use the application's
        /// custom binder. Errors from opening the file or from the second attempt reach the caller.
        /// Icons are refreshed only after a successful binary read.
        /// </summary>
        private SymbolPalette LoadPalette(string strFileName)
        {
            SymbolPalette palette = null;
            using (System.IO.FileStream fs = new FileStream(strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Binder = AppStateSerializer.CustomBinder;
                try
                {
                    palette = (SymbolPalette)formatter.Deserialize(fs);
                    palette.UpdateIcons();
                }
                catch (System.Runtime.Serialization.SerializationException)
                {
                    try
                    {
                        formatter = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
                        formatter.Binder = AppStateSerializer.CustomBinder;
                        // The binary attempt has already consumed part of the stream, so it must
                        // be rewound before the SOAP formatter reads it.
                        fs.Position = 0;
                        palette = (SymbolPalette)formatter.Deserialize(fs);
                    }
                    catch (Exception)
                    {

                        throw;
                    }

                }
            }

            return palette;
        }

        /// <summary>
        /// Returns a clone of the first palette node whose Name equals symbolName exactly, or null
        /// when the palette is null or holds no such node. Cloning leaves the palette's own node
        /// untouched when the copy is resized and moved.
        /// </summary>
        private Node GetSymbolNode(SymbolPalette palette,string symbolName)
        {
            Node serviceSymbol = null;
            if (palette!=null)
            {
                foreach (Node node in palette.Nodes)
                {
                    if (node.Name == symbolName)
                    {
                        serviceSymbol = node;
                        break;
                    }
                }
            }

            if (serviceSymbol != null)
            {
                serviceSymbol = (Node)serviceSymbol.Clone();
                // Sizes and places below are in pixels (ToPixel).
                serviceSymbol.MeasurementUnit = MeasureUnits.Pixel;
            }

            return serviceSymbol;
        }

        /// <summary>
        /// 10mm.
        /// </summary>
        private void ScaleNode(Node node,int size)
        {
            if (node!=null)
            {
                // Width becomes size millimetres in pixels and the height keeps the aspect ratio:
                // a 20 by 10 node scaled to 10 becomes ToPixel(10) wide and ToPixel(5) high. A
                // null node is ignored.
                node.Size = new SizeF(ToPixel(size), ToPixel(size*(node.Size.Height/node.Size.Width)));
            }
        }

        /// <summary>
        /// Lays the nodes out in rows inside basicGroup, nests that in borderGroup and centres
        /// borderGroup on the diagram control. With drawBorder set, a transparent rectangle around
        /// the laid-out group is also added to borderGroup. With an empty list the result is just
        /// the two nested empty groups.
        /// </summary>
        private Group DrawGroupOfElements(Syncfusion.Windows.Forms.Diagram.Controls.Diagram _activeDiagram, List<Node> nodes, bool drawBorder)
        {
            Group basicGroup = new Group();
            Group borderGroup = new Group();

            basicGroup.LineStyle.LineWidth += 1f;

            if (nodes.Count > 0)
            {
                // Each row starts at x equal to half the first node's width.
                PointF point = new PointF(nodes[0].Size.Width / 2, nodes[0].Size.Height / 2);
                float heightGap = 0;
                foreach (Node node in nodes)
                {
                    // Nodes wider than 10 units are rescaled to 10 mm; palette symbols reaching
                    // here have already been through ScaleNode.
                    if (node.Size.Width>10)
                        this.ScaleNode(node, 10);

                    // heightGap holds the tallest node seen in the current row and sets the row
                    // spacing when the layout wraps.
                    if (node.Size.Height > heightGap)
                        heightGap = node.Size.Height;

                    basicGroup.AppendChild(node);
                    node.PinPoint = point;
                    // The next x is the current pin point plus 1.3 times the node's width, leaving
                    // a 30% gap.
                    point = new PointF(node.PinPoint.X + (float)(node.BoundingRectangle.Width*1.3), node.PinPoint.Y);
                    // When the next x passes 70% of the logical page width the layout wraps: x
                    // returns to the row start and y drops by 1.25 times the tallest node of the
                    // finished row, so a row of 10-unit-tall nodes puts the next row 12.5 units
                    // lower.
                    if (point.X > _activeDiagram.Model.LogicalSize.Width * 0.7)
                    {
                        point = new PointF(nodes[0].Size.Width / 2, point.Y+(heightGap*1.25f));
                        heightGap = 0;
                    }
                }

                if (drawBorder)
                {
                    // The border runs from 50 units above and left of the group to the group's own
                    // right and bottom edges, since X - 50 plus width + 50 equals X + width.
                    Syncfusion.Windows.Forms.Diagram.Rectangle border = new Syncfusion.Windows.Forms.Diagram.Rectangle(
                        basicGroup.BoundingRectangle.X - 50,
                        basicGroup.BoundingRectangle.Y-50,
                        basicGroup.BoundingRectangle.Width+50,
                        basicGroup.BoundingRectangle.Height+50);
                    border.FillStyle.ColorAlphaFactor = 0;

                    borderGroup.AppendChild(border);
                    // The inner group is re-centred within the border's size.
                    basicGroup.PinPoint = new PointF(border.Size.Width / 2, border.Size.Height / 2);
                }
            }
            borderGroup.AppendChild(basicGroup);
            // Centres on half the control's Width and Height, not on the model's logical size.
            borderGroup.PinPoint = new PointF(_activeDiagram.Width / 2, _activeDiagram.Height / 2);
            return borderGroup;
        }


        /// <summary>
        /// Converts millimetres to pixels with the diagram library's converter; every millimetre
        /// position in this class passes through this conversion.
        /// </summary>
        private float ToPixel(float x)
        {
            return MeasureUnitsConverter.Convert(x, MeasureUnits.Millimeter, MeasureUnits.Pixel);
        }

        /// <summary>
        /// Resolves fileName against the palettes catalog and throws ArgumentException when the
        /// full path lands outside it, for example for a name starting with "..\"; the prefix test
        /// ignores case.
        /// </summary>
        private string GetCustomPalettePath(string fileName)
        {
            string baseDir = Path.GetFullPath(Program.DefaultPalettesCatalog + Path.DirectorySeparatorChar);
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, fileName));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Palette file must be located in the palettes catalog.", "fileName");
            return fullPath;
        }

        /// <summary>
        /// Each entry has the form "palette;element;count". The palette is loaded through
        /// GetCustomPalettePath, the named symbol is scaled to 10 mm and cloned count times, so
        /// "A.edp;B;3" adds three clones of B. An entry with fewer than three fields throws
        /// IndexOutOfRangeException at the split.
        /// </summary>
        private List<Node> LoadCustomNodes(List<string> CustomRoomElements)
        {
            List<Node> CustomNodes = new List<Node>();

            string latestPalette;
            string latestElement;
            string latestCount;
            int count = 1;

            foreach (string item in CustomRoomElements)
            {
                latestPalette = item.Split(';')[0];
                latestElement = item.Split(';')[1];
                latestCount = item.Split(';')[2];
                // If the count does not parse, TryParse sets count to 0 and no copies are added; a
                // symbol missing from its palette also adds none.
                int.TryParse(latestCount, out count);
                SymbolPalette customPalette = this.LoadPalette(GetCustomPalettePath(latestPalette));
                Node customNode = this.GetSymbolNode(customPalette, latestElement);
                this.ScaleNode(customNode, 10);
                for (int i = 0; customNode != null && i < count; i++)
                {
                    CustomNodes.Add((Node)customNode.Clone());
                }
            }

            return CustomNodes;
        }

        /// <summary>
        /// Narysowanie rozdzielnicy.
        /// </summary>
        private List<Node> CreateSwitch(Syncfusion.Windows.Forms.Diagram.Controls.Diagram activeDiagram)
        {
            // The group holds one-phase switches first, then three-phase switches, then custom
            // elements.
            List<Node> nodes = new List<Node>();

            if (dr.OnePhaseSwitchesCount > 0)
                AddOnePhaseSwitches(nodes);
            if (dr.ThreePhaseSwitchesCount > 0)
                AddThreePhaseSwitches(nodes);
            if (dr.CustomRoomElements.Count > 0)
                nodes.AddRange(LoadCustomNodes(dr.CustomRoomElements));

            List<Node> result = new List<Node>();
            // Returns a one-element list holding the bordered group, even when no switches or
            // custom elements were requested.
            result.Add(DrawGroupOfElements(activeDiagram, nodes, true));
            return result;
        }

        /// <summary>
        /// Type1 takes the circuit symbol from Obwody.edp; any other type takes the second name
        /// from Bezpieczniki.edp. One clone is added per requested three-phase switch.
        /// </summary>
        private void AddThreePhaseSwitches(List<Node> nodes)
        {
            SymbolPalette currentPalette;
            Node switchOutlet;
            if (dr.ThreePhaseSwitchesType == ElementTypes.Type1)
            {
                currentPalette = this.LoadPalette(palettesPath + "Obwody.edp");
                switchOutlet = this.GetSymbolNode(currentPalette, threePhaseCircuitElementName);
            }
            else
            {
                currentPalette = this.LoadPalette(palettesPath + "Bezpieczniki.edp");
                switchOutlet = this.GetSymbolNode(currentPalette, threePhaseCircuitElementName2);
            }
            for (int i = 0; i < dr.ThreePhaseSwitchesCount; i++)
            {
                nodes.Add((Node)switchOutlet.Clone());
            }
        }

        /// <summary>
        /// Works like AddThreePhaseSwitches, using the one-phase names, type and count.
        /// </summary>
        private void AddOnePhaseSwitches(List<Node> nodes)
        {
            SymbolPalette currentPalette;
            Node switchOutlet;
            if (dr.OnePhaseSwitchesType == ElementTypes.Type1)
            {
                currentPalette = this.LoadPalette(palettesPath + "Obwody.edp");
                switchOutlet = this.GetSymbolNode(currentPalette, onePhaseCircuitElementName);
            }
            else
            {
                currentPalette = this.LoadPalette(palettesPath + "Bezpieczniki.edp");
                switchOutlet = this.GetSymbolNode(currentPalette, onePhaseCircuitElementName2);
            }
            for (int i = 0; i < dr.OnePhaseSwitchesCount; i++)
            {
                nodes.Add((Node)switchOutlet.Clone());
            }
        }
    }
}
