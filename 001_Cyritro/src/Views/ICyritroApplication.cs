/*
 * Declares a settable background flag and a call that shows the first view.
 */
namespace Cyritro.Views
{
    public interface ICyritroApplication
    {
        bool EnterBackground { get; set; }
        void ShowFirstView();
    }
}
