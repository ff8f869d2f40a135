/*
 * Passes the freshly inflated options menu and its inflater to OptionsMenuCreated handlers, which
 * can add items.
 */
using Android.Views;

namespace Cyritro.Views
{
    public class ActivityOptionsMenuCreatedEventArgs
    {
        public IMenu Menu { get; set; }

        public MenuInflater Inflater { get; set; }

        public ActivityOptionsMenuCreatedEventArgs(IMenu menu, MenuInflater inflater)
        {
            Menu = menu;
            Inflater = inflater;
        }
    }
}
