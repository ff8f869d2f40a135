namespace Cyritro.MNav.Setup
{
    /// <summary>
    /// Interface giving access to the EMS controller.
    /// </summary>
    public interface IEmsService
    {
        /// <summary>
        /// Gets the EMS controller.
        /// </summary>
        EmsController emsController { get; }
    }
}
