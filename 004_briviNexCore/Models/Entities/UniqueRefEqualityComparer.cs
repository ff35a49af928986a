/*
 * Compares entities of one type by UniqueRef alone, using string ==, for hash-based collections
 * such as sets or Distinct.
 */
using System.Collections.Generic;

namespace briviNex.Core.Models.Entities
{
    public class BaseEntityComparer<T> : IEqualityComparer<T> where T : BaseEntity
    {
        public bool Equals(T x, T y)
        {
            return x.UniqueRef == y.UniqueRef;
        }


        public int GetHashCode(T obj)
        {
            return obj.UniqueRef.GetHashCode() ^ obj.UniqueRef.GetHashCode();
        }

    }





}
