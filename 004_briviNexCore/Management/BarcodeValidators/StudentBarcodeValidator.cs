using System.Text.RegularExpressions;
using briviNex.Core.Interfaces;

namespace briviNex.Core.Management.BarcodeValidators
{
    /// <summary>
    /// Accepts the barcode on a student card: the student number (7 or 8 digits), which may carry an "S" or "ID" prefix
    /// as the student search accepts it. Gives back the student number, or null for any other code.
    /// </summary>
    public class StudentBarcodeValidator : IBarcodeValidator
    {
        /// <summary>
        /// "S1234567" and "id12345678" give their digits, while "S123" and "1234567X" give null.
        /// The prefix ignores case.
        /// </summary>
        private static readonly Regex StudentCard = new Regex(@"^(?:s|id)?(\d{7,8})$", RegexOptions.IgnoreCase);

        public string ValidateBarcode(string barcodeData)
        {
            // Surrounding whitespace is trimmed, and null input yields null.
            var match = StudentCard.Match(barcodeData?.Trim() ?? string.Empty);
            return match.Success ? match.Groups[1].Value : null;
        }
    }
}
