/*
 * Holds the current view id, shows home or a view by id with optional arguments, and keeps
 * settable int-to-int hooks for before home or a view is shown.
 */
namespace Cyritro.Views
{
	using System;

	public interface IViewManager
	{
		Int32 ViewId {get;set; }
		void ShowHome();
		void ShowView(int viewId, Object args = null);

		Func<Int32, Int32> PreShowHomeAction { get; set; }
		Func<Int32, Int32> PreShowViewAction { get; set; }
	}
}
