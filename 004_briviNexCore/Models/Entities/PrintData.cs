/*
 * Print credit plus job history, keyed by credit and history count, for example "2.50-3", or
 * "2.50-0" when History is null.
 */
using System.Collections.Generic;

namespace briviNex.Core.Models.Entities
{
    public class PrintData : BaseEntity
    {
        public override string UniqueRef => $"{Credit}-{History?.Count ?? 0}";

        public string Credit { get; set; }

        public List<PrintHistoryItem> History { get; set; }
    }
}
