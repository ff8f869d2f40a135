using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Cyritro.Service;
using Cyritro.Services;
using Cyritro.Converters;
using Newtonsoft.Json;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Permissions.Abstractions;
using Plugin.SecureStorage.Abstractions;
using System.Net.Http;

namespace Cyritro.Presentation.ELDDriver
{
    /// <summary>
    /// Result returned when the manual location dialog closes.
    /// </summary>
    public enum ELDManualLocationDialogAction
    {
        Submit,
        Cancel
    }
}
