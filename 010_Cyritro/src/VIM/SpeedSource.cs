/*
 * Base for speed providers: unavailable by default, subclasses supply GetSpeed.
 */
namespace Cyritro.VIM
{
    public abstract class SpeedSource
    {
        public virtual bool Available
        {
            get { return false; }
        }

        public abstract int GetSpeed();
    }
}
