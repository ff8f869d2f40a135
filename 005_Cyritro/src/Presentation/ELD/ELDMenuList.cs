/*
 * Declares a BaseMenu subclass that carries only a tag string and an empty parameterless
 * constructor.
 */
using Android.Runtime;
using Cyritro.Service.ELD;
using Cyritro.Views;

namespace Cyritro.Presentation.ELD
{
    public class ELDMenuList : BaseMenu
    {
        const string TAG = "ELDMenuList";

        public ELDMenuList()
        {
        }
    }
}
