/*
 * Plain holder for a toast's title and text.
 */
namespace Cyritro.Views
{
    public class DialogToast
    {
        public string Title { get; set; }

        public string Text { get; set; }
    }
}
