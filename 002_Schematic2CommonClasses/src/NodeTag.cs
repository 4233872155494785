/*
 * Holds the display data for one node of the schematic: a value, a symbol and a measurement point,
 * each paired with its own visibility flag, plus a name and numeric symbol and measurement-point
 * indexes. It is a serializable property bag, and every setter stores whatever it is given without
 * checks.
 */
using System;

namespace Schematic2.Common.Classes
{
	/// <summary>
	/// Description of NodeTag. Designed for Data of Nodes in the Graphical Representation
	/// in Schematic2
	/// </summary>
	[Serializable]
	public class NodeTag
	{
		
		private string symbol;
		private string measurementPoint;
		private bool valueIsVisible;
		private bool symbolIsVisible;
		private bool measPointIsVisible;
		
		public string Value
		{
			get{return _value;}
			set{_value = value;}
		}
		
		
		
		public string Symbol
		{
			get{return symbol;}
			set{symbol = value;}
		}
	
		public int SymbolNo
		{
			get{return symbolNo;}
			set{symbolNo = value;}
		}
		
		public string MeasurementPoint
		{
			get{return measurementPoint;}
			set{measurementPoint = value;}
		}
	
		public int MeasurementPointNo
		{
			get{return measurementPointNo;}
			set{measurementPointNo = value;}
		}
		
		public string Name
		{
			get{return name;}
			set{name = value;}
		}
		
		public bool ValueIsVisible
		{
			get{return valueIsVisible;}
			set{valueIsVisible = value;}
		}
		
		public bool SymbolIsVisible
		{
			get{return symbolIsVisible;}
			set{symbolIsVisible = value;}
		}
		

		public bool MeasPointIsVisible
		{
			get{return measPointIsVisible;}
			set{measPointIsVisible = value;}
		}

		
		//Variables
		private string _value = string.Empty;
		/// <summary>
		/// Both numeric indexes start at -1 and the value and name start empty, while the symbol
		/// and measurementPoint strings have no initializer and stay null until set; all visibility
		/// flags start false.
		/// </summary>
		private int symbolNo = -1;
		private int measurementPointNo = -1;
		private string name = string.Empty;
		
		
		public NodeTag()
		{
		}
	}
}
