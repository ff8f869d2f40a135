/*
 * Contract for a view exposing its page, a settable back page, an id and layout refresh.
 */
using Android.App;

namespace Cyritro.Views
{
    public interface IView<T>
    {
        bool IsTopLevel { get;  }
        int ViewId { get; }
        T BackPage { get; set; }
        T Page { get; }
        void UpdateLayout();
    }
}
