using System;
using Android.Runtime;
using Android.Text;
using Java.Lang;
using Cyritro.Service.Messaging.Form;

namespace Cyritro.Presentation.Messaging.Form
{
    /// <summary>
    /// Input filter that rejects any keystroke or paste that would leave the field's text outside
    /// the range allowed by its DigitalField.
    /// </summary>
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
                // Builds the candidate text by inserting the whole source at dstart; text in
                // dstart..dend that a replacement would remove is left in place.
                string sourceString = dest.ToString();
                string destString = sourceString.Insert(dstart, source.ToString());

                // Returning null tells Android to accept the change as typed; an empty string
                // drops the new characters.
                if (NumericInputFilter.IsInRange(destString, field))
                    return null;

                return new Java.Lang.String(string.Empty);
            }
    }
}
