/*
 * Describes a title table as rows of columns, each with widths, spans and row heights, and derives
 * positions and sizes from that layout. The table height is the sum of all row heights and its
 * width is the widest row. A row's top is the sum of the heights above it. A cell spanning several
 * rows gets the summed heights of the rows it covers, capped at the last row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using System.Drawing.Printing;
using Schematic2.Common.Classes;

class TabelaNaglowek
{
    public class Wiersz
    {
        public class Kolumna
        {
            public string symbol = "";
            public string opis = "";
            public string name = "";
            public int width = 0;
            public string db_value = "";
            /// <summary>
            /// DajWysokoscKolumny reads this as the number of rows the cell covers downwards; a
            /// value of 0 or less gives the cell a height of 0.
            /// </summary>
            public int hspan = 0;
            public int vspan = 0;
            public bool pionowo = false;
            public float fontSize = 12.0f;
        }
        public int Szerokosc_wiersza
        {
            get
            {
                int res = 0;
                foreach (Wiersz.Kolumna kolumna in kolumny)
                    res += kolumna.width;
                return res;
            }
        }
        public List<Wiersz.Kolumna> kolumny;
        public int Wysokosc_wiersza = 10;

    }
    public List<Wiersz> wiersze;
    public List<int> szerokosci_kolumn;
    /// <summary>
    /// Returns 0 for an index at or past the row count. Example: with row heights 10, 15 and 10,
    /// the top of row 2 is 10 + 15 = 25.
    /// </summary>
    public int DajPozycjeTop(int numerwiersza)
    {
        int res = 0;
        if(numerwiersza<wiersze.Count)
        {
            for(int i=0;i<numerwiersza;i++)
            {
                res += wiersze[i].Wysokosc_wiersza;
            }
        }
        return res;
    }
    public int DajWysokoscKolumny(int hspan, int numer_wiersza)
    {
        int res = 0;
        if (hspan <= 0) return 0;
        // A one-row span, or a cell in the last row, takes only its own row's height.
        if (hspan == 1 || (numer_wiersza > wiersze.Count-2))
            return wiersze[numer_wiersza].Wysokosc_wiersza;
        else
        {
            int target_i=0;
            // The span is clipped at the table's end. Example: with heights 10, 10 and 10, row 1
            // with hspan 5 gives target_i = 3, so the result is 20.
            if (numer_wiersza + hspan <= wiersze.Count) target_i = numer_wiersza + hspan;
            else target_i = wiersze.Count;
            for (int i = numer_wiersza; i < target_i;i++)
                res += wiersze[i].Wysokosc_wiersza;
            return res;
        }

    }
    public int Wysokosc
    {
        get
        {
            int res = 0;
            foreach (Wiersz wiersz in wiersze)
                res += wiersz.Wysokosc_wiersza;
            return res;
        }
    }
    /// <summary>
    /// Rows may differ in total column width, so the table width is the largest row width rather
    /// than a sum.
    /// </summary>
    public int Szerokosc
    {
        get
        {
            int res = 0;
            int w;
            foreach (Wiersz wiersz in wiersze)
            {
                w = wiersz.Szerokosc_wiersza;
                if (w > res) res = w;
            }
            return res;
        }
    }
}
