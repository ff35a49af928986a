/*
 * Search result holding a title, authors and thumbnails, with display properties that strip the
 * <h> and </h> markers and pick one thumbnail.
 */
using System;
using System.Collections.Generic;
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.Entities
{
    public class SummonSearchResult : BaseEntity
    {
        /// <summary>
        /// Built from DisplayAuthor, so reading the key throws when Authors is null.
        /// </summary>
        public override string UniqueRef => GetType().Name + "-" + Title + "-" + DisplayAuthor;

        public string Title { get; set; }
        public string ThumnailLarge { get; set; }
        public string ThumnailMedium { get; set; }
        public string ThumnailSmall { get; set; }
        /// <summary>
        /// Prefers medium, then small, then large; large is returned even when it is null or empty.
        /// </summary>
        public string ThumbnailUrl
        {
            get
            {
                if (!string.IsNullOrEmpty(ThumnailMedium))
                {
                    return ThumnailMedium;
                }
                else if (!string.IsNullOrEmpty(ThumnailSmall))
                {
                    return ThumnailSmall;
                }

                return ThumnailLarge;
            }
        }

        public List<string> Authors { get; set; }
        public List<string> ContentType { get; set; }
        public List<string> Abstracts { get; set; }
        public List<string> TableOfContents { get; set; }

        public string DisplayTitle
        {
            get
            {
                // Removes only the literal <h> and </h> markers and leaves any other markup; a
                // null Title throws.
                return Title.Replace("<h>", string.Empty).Replace("</h>", string.Empty);
            }
        }

        public string DisplayAuthor
        {
            get
            {
                // Joins authors with "; ", so ["<h>Smith</h>", "Lee"] gives "Smith; Lee".
                return String.Join("; ", Authors.ToArray()).Replace("<h>", string.Empty).Replace("</h>", string.Empty);
            }
        }

    }
}
