/*
 * Holds the Autofac container from which shared services are resolved.
 */
using Autofac;

namespace briviNex.Core
{
    public static class AppContainer
    {
        public static IContainer Container { get; set; }
    }
}
