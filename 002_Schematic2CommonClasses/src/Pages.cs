using System;
using System.Drawing;

namespace Schematic2.Common.Classes
{
	/// <summary>
	/// Description of Pages.
	/// Different Pages and their resolution
	/// </summary>
	[Serializable]
	public class Pages
	{	
		// Values for A4 in mm. 96 dpi => 1mm = 3.774...px
		static SizeF sizeA4 = new SizeF(210,297);
		/// <summary>
		/// The setter ignores the value, so the paper size stays fixed; A4 is 210 x 297 mm, which
		/// is about 794 x 1123 px at 96 dpi.
		/// </summary>
		public static SizeF SizeA4
		{
			get { return sizeA4; }
			set {  }
		}
		
		// Values for A3 in mm
		static SizeF sizeA3 = new SizeF(297,420);
		public static SizeF SizeA3
		{
			get { return sizeA3; }
			set {  }
		}
		
		// Values for A2 in mm
		static SizeF sizeA2 = new SizeF(420,594);
		public static SizeF SizeA2
		{
			get { return sizeA2; }
			set {  }
		}
		
		// Values for A1 in mm
		static SizeF sizeA1 = new SizeF(594,841);
		public static SizeF SizeA1
		{
			get { return sizeA1; }
			set {  }
		}
		
		// Values for A0 in mm
		static SizeF sizeA0 = new SizeF(841,1189);
		/// <summary>
		/// Each size is width by height in millimetres with the portrait orientation, so width is
		/// always the smaller side.
		/// </summary>
		public static SizeF SizeA0
		{
			get { return sizeA0; }
			set {  }
		}
		
		
	}
}
