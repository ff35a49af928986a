/*
 * Holds one student's attendance status for a session; ModifiedDate is skipped by Json.NET during
 * serialisation and deserialisation.
 */
using System;

using Newtonsoft.Json;

namespace briviNex.Core.Models.General
{
    public class UnsubmittedAttendance
    {
        public string StudentId { get; set; }

        public string SessionId { get; set; }

        public string Status { get; set; }

        [JsonIgnore]
        public DateTime ModifiedDate { get; set; }
    }
}
