/*
 * Takes raw barcode data and returns a string result of validation.
 */
namespace briviNex.Core.Interfaces
{
    public interface IBarcodeValidator
    {
        string ValidateBarcode(string barcodeData);
    }
}
