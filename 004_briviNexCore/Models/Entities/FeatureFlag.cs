/*
 * Named on/off flag whose identity is its Id.
 */
namespace briviNex.Core.Models.Entities
{
    public class FeatureFlag : BaseEntity
    {
        /// <summary>
        /// With a null Id, BaseEntity.GetHashCode throws.
        /// </summary>
        public override string UniqueRef => Id;

        public string Id { get; set; }
        public bool Enabled { get; set; }
    }
}
