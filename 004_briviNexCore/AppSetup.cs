using System;
using System.Linq;
using System.Reflection;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Models.ViewModels;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core
{
    /// <summary>
    /// Builds the app's IoC container: the data store, cache, service queue and every manager once for the app,
    /// a fresh service per resolve (the mock one in test mode, the live one otherwise) and every view model.
    /// </summary>
    public class AppSetup
    {
        public void Init()
        {
            // InTestMode is read while the container is built, so switching it later changes which
            // services resolve only after Init runs again.
            AppContainer.Container = InitIocContainer();
        }

        public IContainer InitIocContainer()
        {
            var builder = new ContainerBuilder();
            // Only concrete, non-generic-definition classes from this assembly are scanned;
            // classes in other assemblies are never registered here.
            var types = typeof(AppSetup).GetTypeInfo().Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition).ToList();

            // Managers, the repository, the cache manager and the concurrency queue hold state and listen for service results.
            foreach (var manager in types.Where(t => InNamespace(t, "briviNex.Core.Management") &&
                                                     (t.Name.EndsWith("Manager") || t.Name.EndsWith("Repository") || t.Name.EndsWith("Queue"))))
            {
                // One shared instance for the container's lifetime, so every resolver sees the
                // same state. It is resolvable only through its interfaces, not by its class.
                builder.RegisterType(manager).AsImplementedInterfaces().SingleInstance();
            }

            // Every interface under Services.Interfaces, or a nested namespace, that some scanned
            // class implements. IService itself and generic interfaces are skipped, so each
            // registration maps one concrete service interface.
            foreach (var serviceInterface in types.SelectMany(t => t.GetInterfaces()).Distinct()
                         .Where(i => InNamespace(i, "briviNex.Core.Services.Interfaces") && i != typeof(IService) && !i.IsGenericType))
            {
                var implementations = types.Where(t => serviceInterface.IsAssignableFrom(t)).ToList();
                var live = implementations.FirstOrDefault(t => InNamespace(t, "briviNex.Core.Services.Live"));
                var mock = implementations.FirstOrDefault(t => InNamespace(t, "briviNex.Core.Services.Mock"));
                // Test mode prefers the mock class and falls back to the live one; otherwise the
                // reverse. With several classes in one namespace, the first in GetTypes order
                // wins.
                var service = AppSettings.InTestMode ? mock ?? live : live ?? mock;
                // An interface with neither a live nor a mock class stays unregistered, and
                // resolving it fails.
                if (service != null)
                {
                    builder.RegisterType(service).As(serviceInterface).InstancePerDependency();
                }
            }

            // Any class deriving from BaseViewModel, in any namespace, is resolved by its own type
            // and created anew on each resolve.
            foreach (var viewModel in types.Where(t => typeof(BaseViewModel).IsAssignableFrom(t)))
            {
                builder.RegisterType(viewModel).AsSelf().InstancePerDependency();
            }

            return builder.Build();
        }

        /// <summary>
        /// Matches the namespace itself or a nested one, but not a sibling sharing the prefix:
        /// "Services.LiveX" does not match "Services.Live". Types with no namespace never match.
        /// </summary>
        private static bool InNamespace(Type type, string ns) =>
            type.Namespace != null && (type.Namespace == ns || type.Namespace.StartsWith(ns + "."));
    }
}

// Namespaces the code imports that hold no type.
namespace briviNex.Core.Annotations { }
namespace briviNex.Core.Data { }
namespace briviNex.Core.Exceptions { }
namespace briviNex.Core.Extensions { }
namespace briviNex.Core.IoC { }
namespace briviNex.Core.Models.Cloud.SAM.SessionAttendances { }
namespace briviNex.Core.Models.Cloud.SAM.StudentDetail { }
namespace briviNex.Core.Models.Entities.Competition { }
namespace briviNex.Core.Models.Filters { }
namespace briviNex.Core.Models.General.SAMSession { }
namespace briviNex.Core.Pages { }
namespace briviNex.Core.Services.Production { }
namespace briviNex.Core.Settings { }
namespace briviNex.Core.Utils { }
namespace briviNex.Core.ViewModels { }
namespace briviNex.Core.ViewModels.Navigation { }
namespace briviNex.Core.ViewModels.Patron { }
namespace briviNex.Resources.Language { }
namespace briviNex.Resources.Localisation { }
