/*
 * Throws a new TException whenever the given predicate returns true.
 */
using System;

namespace briviNex.Maui.Helpers.MSALClient
{
    public static class Exception<TException>
        where TException : Exception, new()
    {
        public static void ThrowOn(Func<bool> predicate, string message = null)
        {
            if (predicate())
            {
                // The text goes into Source, while Message keeps the type's default.
                throw new TException { Source = message };
            }
        }
    }
}
