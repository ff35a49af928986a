// Stand-in for Xamarin.Forms' DependencyService: Register, Get, and the [assembly: Dependency] scan that Forms.Init does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    public enum DependencyFetchTarget
    {
        GlobalInstance,
        NewInstance
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type implementorType)
        {
            Implementor = implementorType;
        }

        public Type Implementor { get; }
    }

    public static class DependencyService
    {
        static readonly List<Type> implementors = new List<Type>();
        static readonly Dictionary<Type, object> globalInstances = new Dictionary<Type, object>();

        public static void Register<T>() where T : class => Register(typeof(T));

        public static void Register<T, TImpl>() where T : class where TImpl : class, T => Register(typeof(TImpl));

        public static T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
        {
            Type implementor;
            lock (implementors)
                implementor = implementors.LastOrDefault(t => typeof(T).IsAssignableFrom(t));
            if (implementor == null)
                return null;
            if (fetchTarget == DependencyFetchTarget.NewInstance)
                return (T)Activator.CreateInstance(implementor, true);
            lock (globalInstances)
            {
                if (!globalInstances.TryGetValue(implementor, out var instance))
                    globalInstances[implementor] = instance = Activator.CreateInstance(implementor, true);
                return (T)instance;
            }
        }

        /// <summary>Registers every type an assembly names in its [assembly: Dependency] attributes.</summary>
        public static void Initialize(params Assembly[] assemblies)
        {
            // Only this call scans assemblies here, whereas in Xamarin.Forms the first Get runs
            // the scan by itself.
            foreach (var assembly in assemblies)
                foreach (var attribute in assembly.GetCustomAttributes<DependencyAttribute>())
                    Register(attribute.Implementor);
        }

        static void Register(Type implementor)
        {
            lock (implementors)
                if (!implementors.Contains(implementor))
                    implementors.Add(implementor);
        }
    }
}
