using System;

namespace Evteza
{
    /// <summary>
    /// A part of the application that the engine finds in the app's assembly, builds and starts.
    /// </summary>
    public abstract class Plugin
    {
        protected Plugin(string name)
        {
            Name = name;
            AutoLoad = true;
        }

        public string Name { get; private set; }

        public bool AutoLoad { get; set; }

        public virtual void Build()
        {
        }

        public virtual void Start()
        {
        }

        public virtual void Stop()
        {
        }
    }

    /// <summary>
    /// Marks whether the engine loads a plugin by itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AutoLoaderAttribute : Attribute
    {
        public AutoLoaderAttribute(bool auto)
        {
            Auto = auto;
        }

        public bool Auto { get; private set; }
    }
}
