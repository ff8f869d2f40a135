namespace Cyritro.DriverFeedback
{
    using System;

    /// <summary>
    /// The class for incoming driver feedback event.
    /// </summary>
    public class DfbEvent
    {
        /// <summary>
        /// Gets the event type.
        /// </summary>
        public DfbEventType Type { get; private set; }

        /// <summary>
        /// Gets the event subtype - upper or lower.
        /// </summary>
        public DfbEventSubtype Subtype { get; private set; }

        /// <summary>
        /// Gets a value whether the event is upper or lower.
        /// </summary>
        public bool Upper { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DfbEvent"/> class.
        /// </summary>
        /// <param name="type">DFB event type.</param>
        /// <param name="upper">if set to <c>true</c> [upper].</param>
        public DfbEvent(DfbEventType type, bool upper)
        {
            // Built from the wire fields: the event id as type plus an upper/lower flag.
            this.Type = type;
            this.Upper = upper;
            // Subtype is derived last because InitSubtype reads both Type and Upper.
            this.Subtype = this.InitSubtype();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DfbEvent"/> class.
        /// </summary>
        /// <param name="subtype">DFB event subtype.</param>
        public DfbEvent(DfbEventSubtype subtype)
        {
            // Used when only the subtype is known; Upper and Type are both derived from it.
            this.Subtype = subtype;
            this.Upper = this.InitUpper();
            this.Type = this.InitType();
        }

        /// <summary>
        /// Inits the subtype from the upper and type.
        /// </summary>
        /// <returns>Returns the matching subtype from the {@link Upper} and {@link Type}.</returns>
        private DfbEventSubtype InitSubtype()
        {
            switch (this.Type)
            {
                case DfbEventType.HarshAcceleration:
                    // Each type maps to two adjacent subtype values, lower then upper, e.g.
                    // HarshBrake with upper gives 3 and without gives 2.
                    return this.Upper ? DfbEventSubtype.HarshAccelerationUpper : DfbEventSubtype.HarshAccelerationLower;

                case DfbEventType.HarshBrake:
                    return this.Upper ? DfbEventSubtype.HarshBrakekUpper : DfbEventSubtype.HarshBrakeLower;

                case DfbEventType.HarshLeft:
                    return this.Upper ? DfbEventSubtype.HarshLeftUpper : DfbEventSubtype.HarshLeftLower;

                case DfbEventType.HarshRight:
                    return this.Upper ? DfbEventSubtype.HarshRightUpper : DfbEventSubtype.HarshRightLower;

                default:
                    // A type outside 0 to 3 cannot be mapped, so construction fails rather than
                    // making an event with no counter.
                    throw new InvalidOperationException("Unknown DfbEventType: " + this.Type);
            }
        }

        /// <summary>
        /// Inits upper state from the subtype.
        /// </summary>
        /// <returns>Returns the upper or lowe state from the {@link Subtype}.</returns>
        private bool InitUpper()
        {
            switch (this.Subtype)
            {
                case DfbEventSubtype.HarshAccelerationUpper:
                case DfbEventSubtype.HarshBrakekUpper:
                case DfbEventSubtype.HarshLeftUpper:
                case DfbEventSubtype.HarshRightUpper:
                    return true;
            }

            // Every value other than the four upper subtypes counts as lower, including values
            // outside the enum.
            return false;
        }

        /// <summary>
        /// Inits type from the subtype.
        /// </summary>
        /// <returns>Returns the type from the {@link Subtype}.</returns>
        private DfbEventType InitType()
        {
            switch (this.Subtype)
            {
                case DfbEventSubtype.HarshAccelerationLower:
                case DfbEventSubtype.HarshAccelerationUpper:
                    return DfbEventType.HarshAcceleration;

                case DfbEventSubtype.HarshBrakeLower:
                case DfbEventSubtype.HarshBrakekUpper:
                    return DfbEventType.HarshBrake;

                case DfbEventSubtype.HarshLeftLower:
                case DfbEventSubtype.HarshLeftUpper:
                    return DfbEventType.HarshLeft;

                case DfbEventSubtype.HarshRightLower:
                case DfbEventSubtype.HarshRightUpper:
                    return DfbEventType.HarshRight;

                default:
                    // Unlike InitUpper, an unknown subtype fails here, so the constructor throws
                    // for values outside 0 to 7.
                    throw new InvalidOperationException("Unknown DfbEventSubtype: " + this.Subtype);
            }
        }
    }

    /// <summary>
    /// Driver Feedback event type and matching to feedback index.
    /// </summary>
    public enum DfbEventType
    {
        /// <summary>
        /// Harsh acceleration.
        /// </summary>
        HarshAcceleration = 0,

        /// <summary>
        /// Harsh brake.
        /// </summary>
        HarshBrake = 1,

        /// <summary>
        /// Harsh left.
        /// </summary>
        HarshLeft = 2,

        /// <summary>
        /// Harsh right.
        /// </summary>
        HarshRight = 3,
    }

    /// <summary>
    /// Driver feedback event subtype.
    /// </summary>
    public enum DfbEventSubtype
    {
        /// <summary>
        /// Harsh acceleration Lower.
        /// </summary>
        HarshAccelerationLower = 0,

        /// <summary>
        /// Harsh acceleration upper.
        /// </summary>
        HarshAccelerationUpper = 1,

        /// <summary>
        /// Harsh brake lower.
        /// </summary>
        HarshBrakeLower = 2,

        /// <summary>
        /// Harsh brake upper.
        /// </summary>
        HarshBrakekUpper = 3,

        /// <summary>
        /// Harsh left lower.
        /// </summary>
        HarshLeftLower = 4,

        /// <summary>
        /// Harsh left upper.
        /// </summary>
        HarshLeftUpper = 5,

        /// <summary>
        /// Harsh right lower.
        /// </summary>
        HarshRightLower = 6,

        /// <summary>
        /// Harsh right upper.
        /// </summary>
        HarshRightUpper = 7,
    }
}
