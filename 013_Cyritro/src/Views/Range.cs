/*
 * Half-open span of positions [Start, End). Both ends are -1 until set, and RangeTextWatcher uses
 * it as the editable part of the text.
 */
using System;
using Android.Widget;

namespace Cyritro.Views
{
    public class Range
    {
        public Range()
        {
            this.Start = -1;
            this.End = -1;
        }

        public int Start { get; set; }
        public int End { get; set; }

        public bool In(int pos)
        {
            return (pos >= this.Start && pos < this.End);
        }

        /// <summary>
        /// Tests each position from the smaller argument up to, but not including, the larger one.
        /// Equal arguments test nothing and return true.
        /// </summary>
        public bool WithIn(int posStart, int posEnd)
        {
            var start = Math.Min(posStart, posEnd);
            var end = Math.Max(posStart, posEnd);

            for (int i = start; i < end; i++)
                if (!this.In(i))
                    return false;

            return true;
        }
    }
}
