/*
 * Beacon UUID entity keyed by its UUID, or by empty when null.
 */
namespace briviNex.Core.Models.Entities.SAM
{
    public class SAMBeaconUuid : BaseEntity
    {
        public override string UniqueRef => UUID ?? "";
        public string UUID { get; set; }
    }
}
