/*
 * Android input filter that accepts an edit to a numeric field only if the text after the edit is
 * in range for its DigitalField. It rebuilds the text the edit would produce and passes it to
 * NumericInputFilter.IsInRange.
 */
using System;
using Android.Runtime;
using Android.Text;
using Java.Lang;
using Cyritro.Service.Messaging.Form;

namespace Cyritro.Presentation.Messaging.Form
{
    public class DigitalKeyInputFilter
        : Java.Lang.Object, IInputFilter, IJavaObject, IDisposable
    {
        private readonly DigitalField field;

        public DigitalKeyInputFilter(DigitalField f)
        {
            field = f;
        }

        public ICharSequence FilterFormatted(
            ICharSequence source,
            int start,
            int end,
            ISpanned dest,
            int dstart,
            int dend)
            {
                // Builds the candidate text by replacing dstart..dend with source start..end.
                string sourceString = dest.ToString();
                // For example, existing text "12" with dstart 2, dend 2 and source "3" gives
                // "123".
                string destString = sourceString.Remove(dstart, dend - dstart)
                    .Insert(dstart, source.ToString().Substring(start, end - start));

                // Returning null keeps the edit as typed. Returning an empty string replaces the
                // inserted text, so the keystroke is dropped.
                if (NumericInputFilter.IsInRange(destString, field))
                    return null;

                return new Java.Lang.String(string.Empty);
            }
    }
}
