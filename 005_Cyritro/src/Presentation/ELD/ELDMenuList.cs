using Android.Runtime;
using static Cyritro.Presentation.ELD.ListTags;
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Engine;
using Cyritro.Views;

namespace Cyritro.Presentation.ELD
{
    /// <summary>
    /// ELD main menu screen; it adds nothing beyond BaseMenu yet.
    /// </summary>
    public class ELDMenuList : BaseMenu
    {
        const string TAG = "ELDMenuList";

        public ELDMenuList()
        {
        }
    }
}
