/*
 * Notice subclass that can copy itself into a plain Notice.
 */
using System;
using Newtonsoft.Json;

namespace briviNex.Core.Models.Entities
{
    public class NotificationNotice : Notice
    {
        /// <summary>
        /// The copy shares the same Images list, and CachedDateTime is not copied. Its UniqueRef
        /// prefix becomes "Notice" instead of "NotificationNotice".
        /// </summary>
        public Notice GetNoticeType()
        {
            return new Notice()
            {
                Ref = Ref,
                Type = Type,
                Title = Title,
                Body = Body,
                From = From,
                LiveDate = LiveDate,
                EndDate = EndDate,
                Location = Location,
                Url = Url,
                Piority = Piority,
                Unread = Unread,
                EndEventDate = EndEventDate,
                Images = Images
            };
        }

    }
}
