/*
 * Binds the section checklist to tractor part types, tractor selections and tractor defect flags.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;

using Cyritro.Service.DVIR;

namespace Cyritro.Presentation.DVIR
{
    class TractorFragment : SectionFragment
    {
        public TractorFragment() : base(Section.TractorPartType)
        {
        }
    }
}
