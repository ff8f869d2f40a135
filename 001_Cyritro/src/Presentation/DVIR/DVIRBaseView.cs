/*
 * Supplies the common base for the DVIR screens. Each instance gets the DvirService from the
 * service container when it is constructed. Subclasses use its theme lookup to turn a theme
 * attribute into the drawable id for their top-bar buttons, and they assign secondBarLayout
 * themselves after inflating their layouts.
 */
using System;
using Android.OS;
using Android.Views;
using Cyritro.Views;
using Android.Content;
using Android.App;
using Android.Content.PM;
using Cyritro.Service.DVIR;
using Android.Widget;
using Android.Util;
using Evteza;

namespace Cyritro.Presentation.DVIR
{
    public class DVIRBaseView : BaseFragment
    {
        internal DvirService DVIRService;
        protected  LinearLayout secondBarLayout;

        public DVIRBaseView(int viewId, string viewName) : base(viewId, viewName)
        {
            DVIRService = ServiceContainer.GetService<DvirService>();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
           
        }        

        /// <summary>
        /// Resolves attrId against the activity theme and returns the resource id, or 0 when the
        /// attribute resolves to a null type. When the result is itself an attribute, it is
        /// resolved once more, so one level of indirection is followed. Activity must be attached,
        /// so callers use it from OnCreateView onward.
        /// </summary>
        internal int getResourceIdFromTheme(int attrId)
        {
            int resourceId = 0;

            TypedValue typedValue = new TypedValue();
            Activity.Theme.ResolveAttribute(attrId, typedValue, true);
            if (typedValue.Type != DataType.Null)
            {
                if (typedValue.Type == DataType.Attribute)
                {
                    Activity.Theme.ResolveAttribute((int)typedValue.ResourceId, typedValue, true);
                }

                resourceId = (int)typedValue.ResourceId;
            }

            return resourceId;
        }

    }
}
