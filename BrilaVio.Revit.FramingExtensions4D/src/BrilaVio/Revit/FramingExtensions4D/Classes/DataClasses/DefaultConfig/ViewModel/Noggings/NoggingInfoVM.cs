using BrilaVio.Revit.FramingExtensions4D.Classes.Mark;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// Tab of one nogging row; Index counts the rows from 0.
    /// </summary>
    public class NoggingInfoVM : IRuleParameterExtendedProvider
    {
        private static readonly string[] RomanDigits = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
        private static readonly int[] RomanValues = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };

        public string TAG { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; }

        public string DisplayName { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// Suffix that numbers a row after the first: "" for index 0, " II" for index 1, " III" for
        /// index 2 and so on.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index <= 0)
            {
                return "";
            }
            int number = index + 1;
            string roman = "";
            for (int i = 0; i < RomanValues.Length; i++)
            {
                while (number >= RomanValues[i])
                {
                    roman += RomanDigits[i];
                    number -= RomanValues[i];
                }
            }
            return " " + roman;
        }
    }
}
