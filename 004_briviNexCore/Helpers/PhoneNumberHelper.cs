/*
 * Extracts 11-digit phone numbers from free text. The text is split on "/", "or" and "&", and
 * spaces are removed from each piece. Four- and seven-digit pieces get fixed prefixes that bring
 * them to 11 digits, and only pieces made entirely of digits with exactly 11 characters are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace briviNex.Core.Helpers
{
    public class PhoneNumberHelper
    {
        public static List<string> ProcessDirectoryNumbers(string numbers)
        {
            // Separators are plain substrings, so "or" also splits inside words. A null input
            // throws.
            var split = numbers
                .Split(new string[] { "/", "or", "&" }, StringSplitOptions.None)
                .ToList();

            return split
                .Select(x => ProcessNumber(x))
                .Where(x => IsNumber(x))
                .ToList();
        }

        static string ProcessNumber(string number)
        {
            string tmpNumber = number.Replace(" ", "").Trim();

            if (tmpNumber.Length == 4)
            {
                return "0121496" + tmpNumber;
            }

            if (tmpNumber.Length == 7)
            {
                return "0121" + tmpNumber;
            }

            return tmpNumber;
        }

        static bool IsNumber(string number)
        {
            var regex = new Regex("^[0-9]+$", RegexOptions.Compiled);

            // Pieces containing dashes, brackets or a leading "+" fail here and are dropped.
            return regex.IsMatch(number) && (number.Length == 11);
        }
    }
}
