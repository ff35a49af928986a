/*
 * A XAML markup extension that turns its Source string into an ImageSource read from an embedded
 * resource; a null Source gives null.
 */
using System;
using System.Reflection;

using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace briviNex.UI
{
    /// <summary>
    /// Source is the content property, so XAML can give it without naming it.
    /// </summary>
    [ContentProperty("Source")]
    [Preserve(AllMembers = true)]
    public class ImageResourceExtension : IMarkupExtension
    {
        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Source == null)
            {
                return null;
            }

            return ImageSource.FromResource(Source, (Assembly)null);
        }
    }

}
