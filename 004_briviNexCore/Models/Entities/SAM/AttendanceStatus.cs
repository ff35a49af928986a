/*
 * Attendance status with a ref and a name; for example, Ref "r1" and Name "Present" give the key
 * "r1-Present".
 */
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.Entities.SAM
{
    public class AttendanceStatus : BaseEntity
    {
        public override string UniqueRef => Ref + "-" + Name;

        // Status GUID
        public string Ref { get; set; }

        // Title
        public string Name { get; set; }
    }
}
