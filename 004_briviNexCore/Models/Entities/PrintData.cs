using System.Collections.Generic;

namespace briviNex.Core.Models.Entities
{
    public class PrintData : BaseEntity
    {
        public override string UniqueRef => $"{Credit}-{History.Count}";

        public string Credit { get; set; }

        public List<PrintHistoryItem> History { get; set; }
    }
}
