/*
 * Binds the section checklist to first-trailer part types, their selections and their defect
 * flags.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;

using Cyritro.Service.DVIR;
using Java.Util;

namespace Cyritro.Presentation.DVIR
{
    class Trailer1Fragment : SectionFragment
    {
        public Trailer1Fragment() : base(Section.Trailer1PartType)
        {
        }
    }
}
