/*
 * Names the two outcomes of the manual-location dialog, submitting or cancelling; Submit is the
 * default value, at 0.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Cyritro.Service;
using Cyritro.Services;
using Newtonsoft.Json;
using System.Net.Http;

namespace Cyritro.Presentation.ELDDriver
{
    public enum ELDManualLocationDialogAction
    {
        Submit,
        Cancel
    }
}
