namespace Cyritro.DriverFeedback
{
    using System;

    /// <summary>
    /// Interface for notifying alert about driver feedback event to the 2nd level screen.
    /// </summary>
    public interface IAwarenessAlert
    {
        /// <summary>
        /// Gets or sets the DFB event.
        /// </summary>
        DfbEvent DfbEvent { get; set; }
    }

    /// <summary>
    /// Pop up service kind, alert or reset.
    /// </summary>
    public enum PopupKind
    {
        /// <summary>
        /// Alert popup.
        /// </summary>
        Alert = 0,

        /// <summary>
        /// Reset popup.
        /// </summary>
        Reset = 1,
    }

    /// <summary>
    /// Interface for Driver Feedback Awareness service.
    /// </summary>
    public interface IAwarenessService : IAwarenessAlert
    {
        /// <summary>
        /// Gets the kind of the pop up and pointing to the driver feedback awareness service.
        /// </summary>
        PopupKind PopupKind { get; }

        /// <summary>
        /// The subscript operator to {@link AwarenessItem} set.
        /// </summary>
        /// <param name="index">Index numer between zero and seven.</param>
        /// <returns>This returns the matched AwarenessItem to <paramref name="index"/>.</returns>
        AwarenessItem this[int index] { get; }
    }
}
