/*
 * One module group taught in a session. UniqueRef hyphen-joins SessionRef, GroupRef, PeriodSlot
 * and ModuleCode, so the same group in two slots gives two references.
 */
namespace briviNex.Core.Models.Entities.SAM
{
    public class SessionGroup : BaseEntity
    {
        public override string UniqueRef { get => SessionRef + "-" + GroupRef + "-" + PeriodSlot + "-" + ModuleCode; }
        public string AcademicYear { get; set; }
        public string GroupCode { get; set; }
        public string GroupRef { get; set; }
        public string ModuleCode { get; set; }
        public string ModuleName { get; set; }
        public string OccurrenceCode { get; set; }
        public string PeriodSlot { get; set; }
        public string SessionRef { get; set; }
    }
}
