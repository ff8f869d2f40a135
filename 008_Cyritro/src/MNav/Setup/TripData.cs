/*
 * Accumulates the minimum, maximum and running total of float samples for one displayed value, and
 * formats them as text, rounded to whole numbers unless isFloat is set.
 */
using System;

namespace Cyritro.MNav.Setup
{
    public class TripData
    {
        internal float min;
        internal float max;
        internal int sampleCount = 0;
        internal double total = 0; // double to avoid caring about precision

        internal bool isFloat;
        /// <summary>
        /// False until the first sample after reset; while false, setMin and setMax accept any
        /// value.
        /// </summary>
        internal bool isDataValid = false;
        public TripData(bool isFloat)
        {
            this.isFloat = isFloat;
            reset();
        }

        public virtual void reset()
        {
            min = 0;
            max = 0;
            total = 0;
            sampleCount = 0;
            isDataValid = false;
        }

        public virtual void update(float newData)
        {
            // Order matters: both setters run while isDataValid is still false on the first
            // sample. A first value of -5 therefore becomes both min and max instead of losing to
            // the reset value 0.
            setMax(newData);
            setMin(newData);
            total += newData;
            sampleCount++;
            isDataValid = true;
        }

        public virtual string getMin()
        {
            if (isFloat)
            {
                return Convert.ToString(min);
            }
            else
            {
                // Math.Round uses banker's rounding, so 2.5 shows as 2 and 3.5 as 4.
                return Convert.ToString(Math.Round((double)min));
            }
        }
        public virtual void setMin(float min)
        {
            if (!isDataValid || min < this.min)
            {
                this.min = min;
            }
        }
        public virtual string getMax()
        {
            if (isFloat)
            {
                return Convert.ToString(max);
            }
            else
            {
                return Convert.ToString(Math.Round((double)max));
            }
        }
        public virtual void setMax(float max)
        {
            if (!isDataValid || max > this.max)
            {
                this.max = max;
            }
        }

        public virtual string Average
        {
            get
            {
                if (isFloat)
                {
                    // With no samples this returns fixed text instead of dividing by zero;
                    // otherwise it is total over sample count, so samples 2, 3 and 7 give 4.
                    return sampleCount == 0 ? "0.0" : Convert.ToString(total / sampleCount);
                }
                else
                {
                    return sampleCount == 0 ? "0" : Convert.ToString(Math.Round(total / sampleCount));
                }
            }
        }
    }
}
