using System;

namespace briviNex.Core.Models.Entities
{
    /// <summary>
    /// Base for cached entities. Equality, hashing and ordering all depend only on UniqueRef, so
    /// two instances with the same UniqueRef are interchangeable.
    /// </summary>
    public class BaseEntity : IComparable
    {
        /// <summary>
        /// Unique References identifies entity.
        /// </summary>
        public virtual string UniqueRef => string.Empty;


        public DateTime CachedDateTime { get; set; }


        /// <summary>
        /// Executes prior to caching. Ensures entities can populate any lazy computed properties 
        /// allowing maximum performance when reading from cache
        /// </summary>
        public virtual void PreCacheProcess() { }

        /// <summary>
        /// Executes immediately after anything cached
        /// </summary>
        public virtual void PostCacheProcess() { }

        /// <summary>
        /// Synchronise with another entity
        /// </summary>
        /// <param name="entity"></param>
        public virtual void Synchronise(BaseEntity entity) { }

        /// <summary>
        /// Determines whether this entity can be deleted
        /// </summary>
        public virtual bool CanDelete => true;


        // This is a Best Practice GetHashCode implemention from
        // http://stackoverflow.com/questions/720177/default-implementation-for-c-sharp-gethashcode
        /// <summary>
        /// Calculate a hashcode for this object.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Worked example: 13 * 7 = 91, plus the string hash. The arithmetic is unchecked, so
            // overflow wraps instead of throwing.
            int hash = 13;
            // Reads UniqueRef directly, so an override that returns null throws here. That is why
            // several overrides fall back to "".
            hash = (hash * 7) + UniqueRef.GetHashCode();
            return hash;
        }


        /// <summary>
        /// Encapsulate the getting of the ref
        /// </summary>
        public override bool Equals(object obj)
        {
            // Uses an ordinal string comparison. It matches GetHashCode because both use only
            // UniqueRef.
            if (obj is BaseEntity entity)
            {
                return UniqueRef.Equals(entity.UniqueRef);
            }
            return false;
        }


        /// <summary>
        /// CompareTo implementation
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Anything that is not a BaseEntity, including null, returns -1.
            if (!(obj is BaseEntity entity))
            {
                return -1;
            }

            // Ordering uses the current culture's string comparison of UniqueRef.
            return UniqueRef.CompareTo(entity.UniqueRef);
        }

    }
}
