/*
 * Lists the stages of a license lookup: none yet, folder not found, license requested, licensed
 * externally, and license found. The enum is internal to its assembly, and None is its default
 * value.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Newtonsoft.Json;
using Java.Lang;
using Cyritro.Presentation;
using Com.Cyradex.Sdk;
using Android.Graphics;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Threading;
using Android.Text;
using Cyritro.Services;
using Android.Hardware;

using Android.Support.V4.App;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Locations;

namespace Cyritro.Cyradex
{
    enum LicenseState { None, FolderNotFound, LicenseRequested, LicensedExternally, LicenseFound }
}
