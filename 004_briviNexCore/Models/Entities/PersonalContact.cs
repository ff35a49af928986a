/*
 * UserProfile keyed by type name plus the lowercased LoginID, so IDs differing only in case are
 * equal.
 */
using System;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;

namespace briviNex.Core.Models.Entities
{
    public class PersonalContact : UserProfile
    {
        public override string UniqueRef => GetType().Name + "-" + LoginID.ToLower();
        
    }
}
