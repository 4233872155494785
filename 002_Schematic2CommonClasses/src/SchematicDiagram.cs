/*
 * Sets up a Syncfusion diagram control for schematic pages. The constructor replaces the model and
 * configures millimeter units, a snapping line grid, anti-aliased rendering, an A4 logical size,
 * print margins and scrolling. It then builds two layers, of which only the work layer is left
 * active. The control also carries an optional file name that HasFileName tests.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Runtime.Serialization;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;


namespace Schematic2.Common.Classes
{
	/// <summary>
	/// Description of SchematicDiagram.
	/// </summary>
	[Serializable]
	public class SchematicDiagram : Diagram
	{
		private string filename;
		
		public string Filename
		{
			get{return filename;}
			set{filename = value;}
		}
		/// <summary>
		/// Returns false for both a null and an empty file name.
		/// </summary>
		public bool HasFileName()
		{	if (!string.IsNullOrEmpty(this.Filename)){
				return true;
			}
			return false;
		}
		
		public SchematicDiagram()
		{
			SetDefaultValues();
			this.Dock = DockStyle.Fill;
		}
		
		private void SetDefaultValues()
		{
			// Working with millimeters
			
			Syncfusion.Windows.Forms.Diagram.MeasureUnits measure = MeasureUnits.Millimeter;
		
			
			// The new Model is assigned before any Model setting below, so those settings apply to
			// this fresh model.
			Model = new Syncfusion.Windows.Forms.Diagram.Model();
			Model.MeasurementUnits = measure;
			this.View.Grid.MeasureUnit = measure;
						
			// Grid
			this.View.Grid.HorizontalSpacing = 5;
			// Both spacings of 5 are in millimeters because the grid unit was set to millimeters
			// just above, giving a 5 mm snap grid.
			this.View.Grid.VerticalSpacing = 5;
			this.View.Grid.GridStyle = Syncfusion.Windows.Forms.Diagram.GridStyle.Lines;
			this.View.Grid.DashStyle = DashStyle.Solid;
			this.View.Grid.Color = Color.LightGray;
			this.View.Grid.SnapToGrid = true;
			
			// Rendering
			this.Model.RenderingStyle.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
			this.Model.RenderingStyle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		
			// Size in A4
			this.Model.LogicalSize = Pages.SizeA4;
						
			
			// Boundary constraints
			this.Model.BoundaryConstraintsEnabled = false;
			
			// Margins for the printing
			this.View.PageSettings.Margins = new System.Drawing.Printing.Margins(200, 150, 150, 150);
			
			// No lineshape
			this.Model.LineStyle.LineWidth = 0;
			this.Model.LineStyle.LineColor = Color.Transparent;
		
			
			// ScrollBars
			this.EnableIntelliMouse = true;
			this.HScroll = true;
			this.VScroll = true;
			this.AccelerateScrolling = AccelerateScrollingBehavior.IntelliMouseOnly;
			
			// Create Layers
			CreateLayers();
		}
		// Layers
		private void CreateLayers()
		{
			Layer bordersAndTable = new Layer();
			bordersAndTable.Name = "TableAndBorders";
			bordersAndTable.Enabled = true;
			Model.Layers.Add(bordersAndTable);
			// The active list is cleared after the border layer is added, and only the work layer
			// is added back, so the work layer is the sole active layer while the border layer
			// stays enabled.
			Model.ActiveLayers.Clear();
			
			
			// Create new Layer for normal Shapes
			Layer defaultWorkLayer = new Layer();
			defaultWorkLayer.Name = "DefaultWorkLayer";
			defaultWorkLayer.Enabled = true;
			Model.Layers.Add(defaultWorkLayer);
			
			// Activate only the normal workspace
			Model.ActiveLayers.Add(defaultWorkLayer);
		}
	}
}
