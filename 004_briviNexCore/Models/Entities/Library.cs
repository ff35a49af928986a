/*
 * Borrower account summary with counts kept as strings, search addresses and a list of items on
 * loan.
 */
using System.Collections.Generic;

namespace briviNex.Core.Models.Entities
{
    public class Library : BaseEntity
    {
        /// <summary>
        /// A null BorrowerId falls back to empty, so hashing and comparing never meet a null key.
        /// </summary>
        public override string UniqueRef => BorrowerId ?? "";
        public string BorrowerId { get; set; }

        public string UnPaidCharge { get; set; }

        public string Url { get; set; }
        public string SummonUrl { get; set; }
        public string SummonSearchUrl { get; set; }

        public string Loaned { get; set; }

        public string Reserved { get; set; }

        public string Ready { get; set; }

        public List<LibraryItem> OnLoaned { get; set; }
    }
}
