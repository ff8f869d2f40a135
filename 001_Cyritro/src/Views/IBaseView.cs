/*
 * Declares a Fragment-based view with a priority and bundle updates, plus a manager that registers
 * view factories by integer id.
 */
using System;
using Android.App;
using Android.OS;

namespace Cyritro.Views
{
    public interface IBaseView : IView<Fragment>
    {
        ViewPriority Priority { get; set; }
        void UpdateBundle(Bundle args);
    }

    public interface IDroidViewManager : IViewManager
    {
        void Add(int viewId, Func<int, IBaseView> factory);
    }
}
