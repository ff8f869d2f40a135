/*
 * Names three sections for part types: the tractor, the first trailer and the second trailer.
 */
using Android.OS;
using Android.App;
using Android.Widget;
using Android.Views;
using Cyritro.Services;
using Cyritro.Views;
using Android.Content;
using Android.Util;

namespace Cyritro.Presentation.DVIR
{
    internal enum Section { TractorPartType, Trailer1PartType, Trailer2PartType };
}
