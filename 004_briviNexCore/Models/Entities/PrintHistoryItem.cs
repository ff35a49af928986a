/*
 * One print job record keyed by job name, product, time and amount paid, so two jobs that differ
 * in any of these are distinct entities.
 */
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Entities.YourCourse;

using Newtonsoft.Json;
using briviNex.Core.Extensions;

namespace briviNex.Core.Models.Entities
{
    public class PrintHistoryItem : BaseEntity
    {
        public override string UniqueRef => JobName + "-" + ProductName + "-" + Time + "-" + AmountPaid;


        public string JobName { get; set; }

        public string ProductName { get; set; }

        public string Time { get; set; }

        public string AmountPaid { get; set; }
    }
}
