namespace Cyritro.Views
{
	/// <summary>
	/// IView identifies a class as supporting the IViewManager.ShowView interface.
	/// </summary>
    public interface IView
    {
		/// <summary>
		/// The id passed to IViewManager.ShowView to show this view.
		/// </summary>
		int ViewId { get; }
	}
}
