/*
 * Binder that hands the bound service instance to clients, plus an IsBound flag that
 * ServiceConnection sets and clears.
 */
using Android.App;
using Android.OS;

namespace Cyritro.Services
{
    public class ServiceBinder<T> : Binder where T : Service
    {
        protected T service;
        public T Service { get => service; }

        /// <summary>
        /// 绑定状态
        /// </summary>
        public bool IsBound { get; set; }

        public ServiceBinder(T service)
        {
            this.service = service;
        }
    }
}
