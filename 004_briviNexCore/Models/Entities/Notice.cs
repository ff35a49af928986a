/*
 * Notice entity of text fields whose dates are kept as strings and parsed on each read, and whose
 * images are a list that round-trips through a comma-joined string. The key combines the type
 * name, Ref, Type, From and LiveDate.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Reflection;
using System.Linq;
using briviNex.Resources;

namespace briviNex.Core.Models.Entities
{
    public class Notice : BaseEntity
    {
        public override string UniqueRef => GetType().Name + "-" + Ref + "-" + Type + "-" + From + "-" + LiveDate;
        
        public string Ref { get; set; }

        public string Type { get; set; }

        public string Title { get; set; }

        public string Body { get; set; }

        public string From { get; set; }

        public string LiveDate { get; set; }

        /// <summary>
        /// ParseExact needs exactly day/month/year with a 24-hour time; any other shape throws
        /// FormatException, and a null LiveDate throws ArgumentNullException.
        /// </summary>
        public DateTime LiveDateTime { get => DateTime.ParseExact(LiveDate,"dd/MM/yyyy HH:mm:ss",CultureInfo.InvariantCulture); }

        public string EndDate { get; set; }
        
        /// <summary>
        /// Same format and failure rules as LiveDateTime, applied to EndDate.
        /// </summary>
        public DateTime EndDateTime { get => DateTime.ParseExact(EndDate,"dd/MM/yyyy HH:mm:ss",CultureInfo.InvariantCulture); }

        public string Location { get; set; }

        public string Url { get; set; }

        public string Piority { get; set; }

        public bool Unread { get; set; }

        public DateTime? EndEventDate { get; set; }

        public List<string> Images { get; set; }

        public string ImagesAsString
        {
            get
            {
                return (Images != null && Images.Any()) ? string.Join(",", Images) : string.Empty;
            }

            set
            {
                // A null or empty string gives an empty list rather than null; "a,b" gives two
                // entries, and a comma inside an address would split it.
                Images = value != null && value.Any() ? value.Split(',').ToList() : new List<string>();
            }

        }
        /// <summary>
        /// Kept out of JSON because the source is built on each read: the first image becomes a URI
        /// (new Uri throws on a relative or malformed entry), and with no images an embedded
        /// placeholder loads from the SharedResources assembly.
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
