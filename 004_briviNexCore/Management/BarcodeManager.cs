/*
 * Holds an ordered list of barcode validators and returns the first non-null result any of them
 * gives for a scanned string. Null or empty input, an empty list, or every validator returning
 * null all give null.
 */
using briviNex.Core.Interfaces;
using System.Collections.Generic;

namespace briviNex.Core.Management
{
    public class BarcodeManager
    {
        List<IBarcodeValidator> _validators = new List<IBarcodeValidator>();

        public void AddValidator(IBarcodeValidator validator)
        {
            _validators.Add(validator);
        }

        public void RemoveValidator(IBarcodeValidator validator)
        {
            _validators.Remove(validator);
        }

        public string ValidateBarcodes(string result)
        {
            if (!string.IsNullOrEmpty(result))
            {
                // Validators run in the order they were added. If A returns null and B returns
                // "x", the result is "x" and validators after B are not called.
                foreach(var validator in _validators)
                {
                    var res = validator.ValidateBarcode(result);
                    if (res != null)
                    {
                        return res;
                    }
                }
            }

            return null;
        }
    }
}
