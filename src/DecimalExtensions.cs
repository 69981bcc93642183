/*
 * Compiles three regular expressions for decimal text once, in the static constructor, so each
 * pattern is parsed only once.
 */
using System.Text.RegularExpressions;

namespace Selvovan.Standoff.Core
{
    public static class DecimalExtensions
    {
        private static readonly Regex regexLocalizedDecimalN2;

        private static readonly Regex regexAllDigits;

        private static readonly Regex regexAllNotDigits;

        static DecimalExtensions()
        {
            // Matches trailing zeros plus any dots, commas or spaces just before them, e.g. ".00"
            // in "12.00".
            regexLocalizedDecimalN2 = new Regex("[\\.\\, ]*0+$", RegexOptions.Compiled);
            // Matches one character other than a digit, comma, dot, minus sign or whitespace.
            regexAllDigits = new Regex("[^\\d,.\\-\\s]", RegexOptions.Compiled);
            regexAllNotDigits = new Regex("[\\d]", RegexOptions.Compiled);
        }
    }
}
