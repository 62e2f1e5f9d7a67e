/*
 * Holds one row of mark data as six independent string properties, with no validation or links
 * between them, and renders all six as one labelled line.
 */
using System;

namespace BrilaVio.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    public class SortMarkViewItem
    {
        public string CurrentMark
        {
            get;
            set;
        }

        public string NewMark
        {
            get;
            set;
        }

        public string SortMarkId
        {
            get;
            set;
        }

        public string LastSortMarkId
        {
            get;
            set;
        }

        public string CalculatedSortMarkId
        {
            get;
            set;
        }

        public string LastCalculatedSortMarkId
        {
            get;
            set;
        }

        /// <summary>
        /// Null properties print as empty text after their labels. The two calculated properties
        /// are labelled "Calculated Index" and "Last Calculated Index" rather than by their
        /// property names.
        /// </summary>
        public override string ToString()
        {
            return $"CurrentMark : {CurrentMark}, New Mark : {NewMark}, Sort Mark Id : {SortMarkId}, Last Sort Mark Id : {LastSortMarkId}, Calculated Index : {CalculatedSortMarkId}, Last Calculated Index : {LastCalculatedSortMarkId}";
        }
    }
}
