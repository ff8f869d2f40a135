/*
 * Declares a menu type that derives from BaseMenu and adds only a tag string and an empty
 * parameterless constructor.
 */
using Android.Runtime;
using Cyritro.Service.ELD;
using Cyritro.Views;
using Android.Views;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace Cyritro.Presentation.ELD
{
    public class ELDDriverStatusList : BaseMenu
    {
        const string TAG = "ELDDriverStatusList";

        public ELDDriverStatusList()
        {

        }
    }
}
