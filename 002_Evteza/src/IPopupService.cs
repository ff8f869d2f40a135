/*
 * Named popup actions, optionally taking a typed argument, are registered with Add, raised with
 * Popup and dropped with Remove.
 */
# region

using System;

# endregion

namespace Evteza
{
    public interface IPopupService : IDisposable
    {
        void Add<T>(string name, Action<T> action);

        void Add(string name, Action action);

        void Popup<T>(string name, T args);

        void Popup(string name);

        bool Remove(string name);
    }
}
