/*
 * News item keyed by Ref, with images kept as a list that converts to and from a comma-joined
 * string, and an image source computed for display.
 */
using System;
using System.Collections.Generic;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Reflection;
using System.Linq;
using briviNex.Resources;

namespace briviNex.Core.Models.Entities
{
    public class PublicNews : BaseEntity
    {
        /// <summary>
        /// A null Ref becomes empty, so all items without a Ref compare equal.
        /// </summary>
        public override string UniqueRef => Ref ?? "";
        public string Ref { get; set; }

        public string Body { get; set; }

        public string Title { get; set; }

        public DateTime ReleaseDate { get; set; }

        public List<string> Images { get; set; }

        public string ImagesAsString
        {
            get
            {
                return (Images != null && Images.Any()) ? string.Join(",", Images) : string.Empty;
            }

            set
            {
                // Null or empty input gives an empty list; otherwise the split is on every comma,
                // so "a,,b" gives three entries, one of them empty.
                Images = value != null && value.Any() ? value.Split(',').ToList() : new List<string>();
            }

        }
        /// <summary>
        /// Skipped by Json.NET. The first image becomes a URI source, and new Uri throws on a
        /// relative or malformed entry; with no images an embedded placeholder loads from the
        /// SharedResources assembly.
        /// </summary>
        [JsonIgnore]
        public ImageSource DefaultImagePath
        {
            get
            {
                if (Images != null && Images.Any())
                    return ImageSource.FromUri(new Uri(Images.First()));

                return ImageSource.FromResource("briviNex.Resources.Images.melvorix_placeholder.jpg", typeof(SharedResources).GetTypeInfo().Assembly);
            }
        }

    }
}
