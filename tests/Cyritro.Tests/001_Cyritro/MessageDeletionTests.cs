/*
 * Drives MultiMessageDeletion against a fake screen that records each title and menu call. A long
 * press enters the mode, taps then tick and untick, and Deselect leaves the mode.
 */
using System.Collections.Generic;
using System.Linq;
using Cyritro.Presentation.Messaging;
using Cyritro.Service.Messaging;
using Xunit;

namespace Cyritro.Tests.App
{
	/// <summary>
	/// Multi-select deletion on a message list: a long press starts it, taps tick and untick, and
	/// the list's title carries the count.
	/// </summary>
	public class MessageDeletionTests
	{
		/// <summary>What the inbox screen is told: titles and menu switches.</summary>
		class ListScreen : IMessageListView
		{
			public readonly List<string> Told = new List<string>();

			public MessageContainer MessageContainer { get; } = new Inbox(null);

			public void UpdateMenu(bool cancel = false) => Told.Add("menu " + cancel);

			public void UpdateTitle(int selectedCount) => Told.Add("title " + selectedCount);

			public void Redraw() { }
		}

		[Fact]
		public void Deletion_CountsTheTickedMessages()
		{
			var screen = new ListScreen();
			// The items carry no message, since the test reads only their Checked state.
			var items = Enumerable.Range(0, 3).Select(i => new MessageItem(screen.MessageContainer, (TextMessage)null)).ToList();
			items.ForEach(screen.MessageContainer.Add);
			var deletion = new MultiMessageDeletion(screen);
			int opened = 0;

			// Outside the mode, a tap runs the open action and selects the item, and the screen is
			// told nothing.
			deletion.OnItemClick(items[0], () => opened++);
			Assert.Equal(1, opened);
			Assert.Same(items[0], screen.MessageContainer.SelectedItem);

			deletion.OnItemLongClick(items[1]);
			deletion.OnItemLongClick(items[2]);
			deletion.OnItemClick(items[0], () => opened++);
			deletion.OnItemClick(items[1], () => opened++);

			Assert.Equal(1, opened);
			Assert.Equal(1, deletion.SelectedCount);
			Assert.Equal(new[] { items[0] }, screen.MessageContainer.Items.Where(m => m.Checked));
			// Trace: the first long press ticks items[1] (title 1, menu False). The second long
			// press, already in the mode, adds nothing. Tapping items[0] ticks it (title 2), and
			// tapping items[1] unticks it (title 1).
			Assert.Equal(new[] { "title 1", "menu False", "title 2", "title 1" }, screen.Told);

			deletion.Deselect();
			Assert.False(deletion.DeletingMode);
			Assert.DoesNotContain(screen.MessageContainer.Items, m => m.Checked);
			screen.Told.Clear();
			// After Deselect, the count starts again from one and the menu is switched again.
			deletion.OnItemLongClick(items[2]);
			Assert.Equal(new[] { "title 1", "menu False" }, screen.Told);
		}
	}
}
