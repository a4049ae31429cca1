/*
 * Captures the current culture's list separator and number symbols in static fields that the file
 * parser uses to split lines and filter numeric characters. The fields are set once when the class
 * is first used, so later culture changes are not seen.
 */
using System;
using System.Globalization;

namespace MotionControl.Classes.FileImports
{
    public static class RegionalInformation
    {
        public static string ListDelimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        public static string Digits = string.Concat(CultureInfo.CurrentCulture.NumberFormat.NativeDigits);
        public static string Negative = CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
        public static string Decimal = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        public static string NumberGroup = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;

        public static string ValidNumericCharacters
        {
            // Built on each call from the current field values.
            get { return Digits + Negative + Decimal; }
        }
    }
}
