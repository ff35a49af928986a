/*
 * Exposes the device border as a Xamarin.Forms Thickness for layout use.
 */
using Xamarin.Forms;

namespace briviNex.Core.Interfaces
{
    public interface IPlatformHelper
    {
        Thickness DeviceBorder { get; }
    }
}
