using System;
using System.Collections.Generic;
using System.Linq;

namespace Evteza
{
    /// <summary>
    /// Process-wide registry of services, keyed by type or by name. A later registration under the
    /// same key replaces the earlier one.
    /// </summary>
    public static class ServiceContainer
    {
        private static readonly Dictionary<string, object> services = new Dictionary<string, object>();

        private static string KeyOf(Type type, string name = null)
        {
            return string.IsNullOrEmpty(name) ? type.FullName : type.FullName + "#" + name;
        }

        public static void AddService<T>(T service)
        {
            AddService(service, true);
        }

        /// <summary>
        /// With replace false an existing registration is kept.
        /// </summary>
        public static void AddService<T>(T service, bool replace)
        {
            Put(KeyOf(typeof(T)), service, replace);
        }

        public static void AddService<T>(string name, T service)
        {
            Put(KeyOf(typeof(T), name), service, true);
        }

        /// <summary>
        /// Registers the service both under its interface and under its own type.
        /// </summary>
        public static void AddService<I, T>(T service) where T : I
        {
            Put(KeyOf(typeof(I)), service, true);
            Put(KeyOf(typeof(T)), service, true);
        }

        private static void Put(string key, object service, bool replace)
        {
            lock (services)
            {
                if (!replace && services.ContainsKey(key)) return;
                services[key] = service;
            }
        }

        /// <summary>
        /// Returns default(T) when nothing is registered.
        /// </summary>
        public static T GetService<T>()
        {
            T service;
            TryGetService(out service);
            return service;
        }

        public static T GetService<T>(string name)
        {
            object service;
            lock (services)
            {
                if (services.TryGetValue(KeyOf(typeof(T), name), out service)) return (T)service;
            }
            return default(T);
        }

        public static bool TryGetService<T>(out T service)
        {
            object found;
            lock (services)
            {
                if (services.TryGetValue(KeyOf(typeof(T)), out found) && found is T)
                {
                    service = (T)found;
                    return true;
                }
            }
            service = default(T);
            return false;
        }

        /// <summary>
        /// Every registered object that is an IService, each once.
        /// </summary>
        public static IEnumerable<IService> GetServices()
        {
            lock (services)
            {
                return services.Values.OfType<IService>().Distinct().ToList();
            }
        }
    }
}
