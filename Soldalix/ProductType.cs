/*
 * Wraps a product index that links a code string, a display name and the ProductName enum, and
 * decides which product pairs may form an interlane. ProductID maps code to index, IDProduct is
 * its reverse, and type_names gives the display name for the same index, so the three tables must
 * stay in the same order. Conversions from a string or ProductName only store the index; the
 * ProductName conversion does no range check.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Soldalix
{
    public class ProductType
    {
        public static Dictionary<string, int> ProductID = new Dictionary<string, int>()
            {
                {"A0", 0},
                {"15", 1},
                {"16", 2},
                {"B0", 3},
                {"10", 4},
                {"12", 5},
                {"13", 6},
                {"14", 7},
                {"20", 8},
                {"30", 9},
                {"31", 10},
                {"32", 11},
                {"C0", 12},
                {"N/A", 13}
            };
        public static string[] IDProduct = new string[]
            {
                "A0",
                "15",
                "16",
                "B0",
                "10",
                "12",
                "13",
                "14",
                "20",
                "30",
                "31",
                "32",
                "C0",
                "N/A"
            };
            // Need to know which products may form interlanes:
        private static int[] interlane_able = new int[]
        {0,1,2,3,4,5,6,7,8,9,10,11 };

        private static string[] type_names = new string[]{
                "Clearstyle",
                "GG300",
                "IG300",
                "Compact Optical",
                "GG200 ver2",
                "GG250",
                "GG400",
                "GG150",
                "Glasswing",
                "400MA/OT",
                "400AS",
                "30MA",
                "Door Detective",
                "FENDEVEX" };

        
        /// <summary>
        /// Defaults to 0, so a ProductType created with new and no conversion is the A0 product.
        /// </summary>
        private int ID;

        public bool Equals(ProductType p)
        {
            return this.ID == p.ID;
        }

        public bool Equals(ProductName p)
        {
            return this.ID == (int)p;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a code not in ProductID, such as "11".
        /// </summary>
        public bool Equals(string s)
        {
            return this.ID == ProductID[s];
        }

        public string AsStringValue()
        {
            return type_names[this.ID];
        }

        /// <summary>
        /// Unknown codes throw KeyNotFoundException, as in Equals(string).
        /// </summary>
        public static explicit operator ProductType(string hexValue)
        {
            return new ProductType() { ID = ProductID[hexValue] };
        }
        
        public static implicit operator ProductType(ProductName pn)
        {
            return new ProductType() { ID = (int)pn };
        }

        public static implicit operator ProductName(ProductType pt)
        {
            return (ProductName)pt.AsIntID();
        }

        /// <summary>
        /// Precedence groups this as (p1 interlane-able and equal to p2) or the IG300/GG300 pair in
        /// either order. Equal products pass only for indices 0 to 11, so C0 with C0 or N/A with
        /// N/A is refused, while IG300 with GG300 passes although they differ.
        /// </summary>
        public static bool CanFormInterlane(ProductType p1, ProductType p2)
        {
            return (p1.CanBeInterlane()) && p1.Equals(p2)
                    || ((p1.Equals(ProductName.IG300) && p2.Equals(ProductName.GG300))
                    || (p1.Equals(ProductName.GG300) && p2.Equals(ProductName.IG300)));
        }

        public int AsIntID() { return this.ID; }
        /// <summary>
        /// Linear search of interlane_able, which holds 0 to 11; index 12 (C0) and 13 (N/A) return
        /// false.
        /// </summary>
        public bool CanBeInterlane()
        {
            return interlane_able.Contains(this.ID);
        }
        private string Name()
        {
            return type_names[this.ID];
        }
    }
}
