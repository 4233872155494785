/*
 * Describes a header table as rows of cells, with heights and positions computed from each row's
 * Wysokosc_wiersza. Overall width is the widest row, and height is the sum of all row heights.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Drawing;

class TabelaNaglowek
{
#region klasy, struktury, typy
	public class Wiersz
	{
		#region pola
		public List<Kolumna> kolumny;
		/// <summary>
		/// Default row height, used by all height and position sums.
		/// </summary>
		public int Wysokosc_wiersza = 10;
		#endregion

		#region polaLiczone
		/// <summary>
		/// Sum of cell widths; throws if kolumny is null.
		/// </summary>
		public
			int Szerokosc_wiersza
		{
			get
			{
				int szer = 0;
				foreach (var kol in kolumny)
				{
					szer += kol.width;
				}

				return szer;
			}
		}
		#endregion
		#region struktury
		public class Kolumna
		{
			public int width;
			public int hspan;
			public int vspan;
			public bool pionowo;
			public string symbol = "";
			public string opis = "";
			public string name = "";
			public string db_value = "";
			public float fontSize = 12;
		}
		#endregion
	}
	#endregion

	public List<Wiersz> wiersze;
	public List<int> szerokosci_kolumn;

	/// <summary>
	/// With heights 10, 20, 15, row 2 gives 10+20 = 30; an index at or past Count gives 0.
	/// </summary>
	public int DajPozycjeTop(int numerwiersza)
	{
		int _top = 0;
		if (numerwiersza < wiersze.Count)
		{
			for (int i = 0; i < numerwiersza; i++)
			{
				_top += wiersze[i].Wysokosc_wiersza;
			}
		}

		return _top;
	}
	/// <summary>
	/// hspan counts rows spanned downward from numer_wiersza.
	/// </summary>
	public int DajWysokoscKolumny(int hspan, int numer_wiersza)
	{
		int wysokosc = 0;

		#region Zabezpieczenie
		if (hspan <= 0)
		{
			return 0;
		}

		// The last row, or a span of one row, returns that row's own height.
		if (hspan == 1 || numer_wiersza > wiersze.Count - 2)
		{
			return wiersze[numer_wiersza].Wysokosc_wiersza;
		}
		#endregion

		int koniec;

		// The span is clipped at the table end: heights 10, 20, 15, row 0, hspan 5 gives koniec 3
		// and height 45.
		if (numer_wiersza + hspan <= wiersze.Count)
		{
			koniec = numer_wiersza + hspan;
		}
		else
		{
			koniec = wiersze.Count;
		}

		for (int i = numer_wiersza; i < koniec; i++)
		{
			wysokosc += wiersze[i].Wysokosc_wiersza;
		}
		return wysokosc;
	}

	public int Wysokosc
	{
		get
		{
			int wysokosc = 0;

			foreach (var wiersz in wiersze)
			{
				wysokosc += wiersz.Wysokosc_wiersza;
			}

			return wysokosc;
		}
	}
	public int Szerokosc
	{
		get
		{
			int szer_max = 0;

			foreach (var wiersz in wiersze)
			{
				int szer_wiersza = wiersz.Szerokosc_wiersza;

				if (szer_wiersza > szer_max)
				{
					szer_max = szer_wiersza;
				}
			}

			return szer_max;
		}
	}
}
