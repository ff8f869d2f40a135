/*
 * Keeps an EditText holding a fixed template in which only the positions inside editRange may
 * change. It records the text and cursor before each change, classifies the change as an add or a
 * delete, and checks that the cursor stayed inside the range. Afterwards it either rolls the text
 * back or repairs it, padding with '_' so the length and suffix stay intact. The ignore flag and
 * emptied input filters keep its own edits from re-entering this logic.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace Cyritro.Views
{
    public class RangeTextWatcher : Java.Lang.Object, ITextWatcher, INoCopySpan
    {
        private const bool debug = false;
        private readonly EditText messageBox;
        private readonly string cannedMessage;
        private readonly bool hasSuffix;
        private readonly string suffix;
        private bool inDeletedMode;
        private bool inAddedMode;
        private bool inRange;
        private bool ignore;

        private string beforeText;
        private string afterText;
        private int beforeCursor;
        private int afterCursor;
        private readonly Range editRange;

        public int SelectionCount => System.Math.Abs(this.afterCursor - this.beforeCursor);

        public RangeTextWatcher(EditText messageBox, Range editRange)
        {
            this.messageBox = messageBox;
            this.editRange = editRange;
            // The template is whatever the box holds when the watcher is built; editRange.End must
            // not exceed its length, or Substring throws.
            this.cannedMessage = this.messageBox.Text;
            this.hasSuffix = editRange.End < this.cannedMessage.Length;
            this.suffix = cannedMessage.Substring(editRange.End);
        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
            if (this.ignore)
                return;

            this.beforeCursor = this.messageBox.SelectionStart;
            this.beforeText = s.ToString();
        }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
            if (this.ignore)
                return;

            this.afterText = s.ToString();
            this.afterCursor = this.messageBox.SelectionStart;

            this.inAddedMode = this.afterText.Length > this.beforeText.Length;
            this.inDeletedMode = this.afterText.Length < this.beforeText.Length;

            // When a multi-character selection shrank the text, count decides the case: 1 means
            // typing replaced the selection (an add), and 0 means a plain delete.
            if (this.inDeletedMode && this.SelectionCount > 1)
            {
                this.inDeletedMode = count == 0;
                this.inAddedMode = count == 1;
            }

            // For range [3, 8), a cursor move from 4 to 5, or even from 7 to 8, passes because the
            // larger end is not tested. A move from 2 to 3 fails.
            this.inRange = this.editRange.WithIn(this.beforeCursor, this.afterCursor);
        }

        public void AfterTextChanged(IEditable s)
        {
            if (this.ignore)
                return;

            this.ignore = true;
            var filters = s.GetFilters();
            // Filters are removed while the repairs run, so they cannot alter them, and are
            // restored in finally.
            s.SetFilters(new IInputFilter[0]);

            try
            {
                if (this.inRange)
                {
                    if (!this.InsertMaskChar(s))
                    {
                        if (this.inAddedMode)
                        {
                            // A typed character shifted the range content right by one. Deleting
                            // the character now at End drops the range's old last character, so
                            // the suffix starts at End again.
                            s.Delete(this.editRange.End, this.editRange.End + 1);
                        }
                        else if (this.inDeletedMode)
                        {
                            // A deleted character is made up with a '_' at the range's last
                            // position. A cursor left at End is stepped back inside the range.
                            s.Insert(this.editRange.End - 1, "_");
                            if (this.messageBox.SelectionStart == this.editRange.End)
                            {
                                this.messageBox.SetSelection(this.messageBox.SelectionStart - 1);
                            }
                        }
                    }

                    this.ValidateEditable(s);
                }
                else
                {
                    // An edit outside the range is undone by restoring the whole text captured
                    // before the change.
                    s.Replace(0, this.afterText.Length, this.beforeText);
                }
            }
            finally
            {
                this.ignore = false;
                s.SetFilters(filters);
            }
        }

        private void ValidateEditable(IEditable s)
        {
            if (this.cannedMessage.Length < s.Length())
            {
                s.Delete(this.cannedMessage.Length, s.Length());
            }

            if (this.hasSuffix && s.SubSequence(this.editRange.End, s.Length()).CompareTo(this.suffix) != 0)
            {
                s.Replace(this.editRange.End, s.Length(), this.suffix);
            }
        }

        /// <summary>
        /// After a multi-character selection change, writes '_' at each in-range position of the
        /// former selection and returns true, which skips the single-character add and delete
        /// handling.
        /// </summary>
        private bool InsertMaskChar(IEditable s)
        {
            var selectionCount = this.SelectionCount;

            if (selectionCount > 1)
            {
                var start = System.Math.Min(this.beforeCursor, this.afterCursor);

                for (var i = 0; i < selectionCount; i++)
                {
                    var pos = start + i;

                    if (this.editRange.In(pos))
                    {
                        s.Insert(pos, "_");
                    }
                }

                this.messageBox.SetSelection(start);
            }

            return selectionCount > 1;
        }
    }
}
