/*
 * Starts, stops, binds and unbinds service type T through the application context, and keeps the
 * binder received when a bind succeeds. On connect and on disconnect it sets the binder's IsBound
 * flag and raises ServiceConnected with itself. Listeners therefore read Binder.IsBound to tell
 * the two events apart.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Java.Lang;

namespace Cyritro.Services
{
    public class ServiceConnection<T> : Java.Lang.Object, IServiceConnection where T : Service
    {
        public Action<ServiceConnection<T>> ServiceConnected;
        protected ServiceBinder<T> binder;
        public ServiceBinder<T> Binder { get => binder; set => binder = value; }

        public ServiceConnection(ServiceBinder<T> binder = null)
        {
            if (binder != null)
            {
                this.binder = binder;
            }
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // Only a ServiceBinder<T> is accepted. Any other binder type is ignored, and no event
            // fires for it.
            var serviceBinder = service as ServiceBinder<T>;
            if (serviceBinder != null)
            {
                binder = serviceBinder;
                binder.IsBound = true;
                this.ServiceConnected?.Invoke(this);
            }
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            binder.IsBound = false;
            this.ServiceConnected?.Invoke(this);
        }

        public void StartService()
        {
            Intent intent = new Intent(Android.App.Application.Context, typeof(T));
            Android.App.Application.Context.StartService(intent);
        }

        public void StopService()
        {
            Intent intent = new Intent(Android.App.Application.Context, typeof(T));
            Android.App.Application.Context.StopService(intent);
        }

        public void BindService()
        {
            Intent intent = new Intent(Android.App.Application.Context, typeof(T));
            // AutoCreate makes the system create the service for this binding if it is not already
            // running.
            Android.App.Application.Context.BindService(intent, this, Bind.AutoCreate);
        }

        public void UnbindService()
        {
            Android.App.Application.Context.UnbindService(this);
        }
    }
}
