/*
 * Disposable engine contract: run, report Started, save state, shut down, and find plugins by name
 * as type T.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Evteza.RunTime
{
    public interface IEngine : IDisposable
    {
        bool Started {
            get;
        }

        List<Plugin> Plugins { get; }

        void Run();

        void SaveState();

        void Shutdown();

        T FindPlugin<T>(string name);
    }
}
