using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Com.Cyradex.Sample.Logic;
using Com.Cyradex.Sample.Model;
using Com.Cyradex.Sample.Util;
using Newtonsoft.Json;
using Java.Lang;
using Com.Cyradex.Sdk.Api;
using Com.Cyradex.Sdk.Context;
using Com.Cyradex.Sdk.Map;
using Com.Cyradex.Sdk.Map.Object;
using Cyritro.Presentation;
using Evteza.Terminals;
using Com.Cyradex.Sdk;
using Android.Graphics;
using Android.Webkit;
using Android.Support.Design.Widget;
using Evteza;
using Evteza.Presentation.ViewComponents;
using Evteza.Diagnostics;
using Cyritro.Presentation.VisualComponents;
using Com.Cyradex.Sample.Logic.Events;
using Com.Cyradex.Sample.Logic.Model;
using Java.LangInterop;
using Evteza.Services;
using Com.Cyradex.Sample.View;
using Evteza.Collections;
using Cyritro.Presentation.CustomComponents;
using Evteza.Threading;
using Com.Cyradex.Sample.View.Dialog;
using Android.Support.V7.Widget;
using Android.Text;
using Cyritro.Services;
using Cyritro.Converters;
using Evteza.Device;
using Com.Cyradex.Travel.Sdk.Auth.Api;
using Com.Cyradex.Travel.Sdk.Places.Api;
using Com.Cyradex.Travel.Sdk.Places.Api.Model;
using Com.Cyradex.Travel.Sdk.Places.Api.Places;
using Com.Cyradex.Travel.Sdk.Places.Api.Request;
using Com.Cyradex.Travel.Sdk.Places.Api.Response;
using Com.Cyradex.Travel.Sdk.Exceptions;
using Com.Cyradex.Doctor;
using Android.Hardware;
using Java.Util.Concurrent;

using Program = global::Com.Cyradex.Travel.Sdk.Api.Program;
using Android.Support.V7.App;
using Android.Support.V4.App;
using Android.Graphics.Drawables;
using Android.Support.V4.View;
using Android.Widget;
using Android.Gms.Location;
using Android.Locations;
using Xamarin.Android.Net;

namespace Cyritro.Cyradex
{
    /// <summary>
    /// Progress of the navigation license check. FolderNotFound means the data folder is missing,
    /// and the other values record where the license was obtained.
    /// </summary>
    enum LicenseState { None, FolderNotFound, LicenseRequested, LicensedExternally, LicenseFound }
}
