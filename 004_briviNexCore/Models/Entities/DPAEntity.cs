/*
 * Access and policy-acceptance flags under a fixed key, so all instances compare equal.
 */
namespace briviNex.Core.Models.Entities
{
    public class DPAEntity : BaseEntity
    {
        public override string UniqueRef => nameof(DPAEntity);
        
        public bool HasAccess { get; set; }

        public bool AcceptedPolicy { get; set; }

        public string Policy { get; set; }

    }
}
