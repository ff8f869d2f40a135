/*
 * Shows a comment dialog for one log item and saves the comment when OK is pressed with non-empty
 * text. The static factory fills the fields, shows the dialog and returns the instance. The result
 * handler later uses those same fields to update the item and mark its comment icon.
 */
using Android.Widget;
using Cyritro.Service.ELD;
using Cyritro.Views;
using Evteza;
using System.Collections.Generic;

namespace Cyritro.Presentation.ELD
{
    class ELDCommentConfirmation
    {
        protected CommonDialog Dialog;
        protected IELDService EldService;
        protected ELDDriverLogItem UpdatingLogItem;
        protected ImageView CommentImageView;
        protected string Body,Title;
		/// <summary>
		/// The returned instance is the one whose fields the result handler reads, because the
		/// handler delegate is bound to it.
		/// </summary>
		internal static ELDCommentConfirmation ShowELDCommentConfirmation(IELDService eldService, ELDDriverLogItem updatingLogItem,
			ImageView commentImageView, string title, string body)
		{
			var confirmation = new ELDCommentConfirmation()
			{
				EldService = eldService,
				UpdatingLogItem = updatingLogItem,
				CommentImageView = commentImageView,
                Title = title,
                Body = body,
			};
			confirmation.Show();
			return confirmation;
		}
	
		private void Show()
		{
            Android.Content.Context ctxt = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;

            // build buttons
            string cancel = ctxt.GetString(Resource.String.eld_common_cancel);
            string update = ctxt.GetString(Resource.String.eld_common_ok);
            // The buttons run in the order cancel, then OK. The editor is pre-filled with the
            // item's current note, so the user edits the existing text.
            Dialog = new CommonDialog(Title, new List<string> {cancel, update})
                .AddContent(Body)
                .AddEditorView(UpdatingLogItem.Note);

			Dialog.ShowDialog(dialogResultHandler);
		}

		private void dialogResultHandler(DialogResult result) 
		{
            string ok = ServiceContainer.GetService<Android.App.Application>().ApplicationContext.GetString(Resource.String.eld_common_ok);
			
			// Buttons are matched by their localized text. Cancel, or OK with empty input, leaves
			// both the item and the icon unchanged.
			if(!string.IsNullOrEmpty(result.InputResult) && result.ButtonResult == ok) 
			{
				// The note is set on the item before the ELDDriverLogNote is built from it, so the
				// new note carries the edited text.
				UpdatingLogItem.Note = result.InputResult;
						
				EldService.AddLogItemComment(new ELDDriverLogNote(UpdatingLogItem));
				CommentImageView.SetBackgroundResource(Resource.Drawable.important_red_icon);
			}
		}
    }
}
