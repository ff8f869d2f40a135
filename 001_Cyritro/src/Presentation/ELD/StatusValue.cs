/*
 * Pairs a status code with its display text. ToString returns that text, so Android widgets that
 * render items as strings show the text.
 */
using Cyritro.Service.ELD;

namespace Cyritro.Presentation.ELD
{
    class StatusValue : Java.Lang.Object
    {
        public StatusCode Status { get; private set; }
        public string Text { get; private set; }

        public StatusValue(StatusCode status, string text)
        {
            Status = status;
            Text = text;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
