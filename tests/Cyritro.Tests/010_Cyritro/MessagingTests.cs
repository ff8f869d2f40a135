/*
 * Tests text messaging through the shared MessageService: inbound text stored in the Inbox, read
 * receipts, alerts, replies, outbound text in the Outbox, the canned menu, and the SM,1 bits that
 * clear stored data. Inbox and Outbox keep what earlier tests left, so the tests compare counts or
 * look at index 0, the newest item. Text builds an inbound T sentence with a ref number and
 * read-receipt flag, and escapes the body so commas survive.
 */
using System.Linq;
using Cyritro.Service.Messaging;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.Services
{
	[Collection("Evteza")]
	public class MessagingTests
	{
		readonly MessageService service = Env.Messages;

		public MessagingTests()
		{
			Env.Init();
		}

		static string Text(int refNumber, string text, int readReceipt = 0)
		{
			return string.Format("3,0,7,T,101500 020324,{0},2,0,{1},1,45.50000,-73.60000,{2}",
				refNumber, readReceipt, MessageHelper.Escape(text));
		}

		[Fact]
		public void InboundText_IsStoredInTheInboxAndReadReceiptQueued()
		{
			var before = service.Inbox.Count;

			// A read-receipt flag of 1 asks for a receipt. It is sent once the item is marked
			// Read.
			Assert.True(Env.Receive(Text(77, "Load at dock 4, gate B", 1)).Success);

			Assert.Equal(before + 1, service.Inbox.Count);
			var item = service.Inbox[0];
			Assert.Equal("Load at dock 4, gate B", item.Content);
			Assert.Equal(77, item.TextMessage.RefNumber);
			Assert.True(item.IsNew);

			item.State = MessageItem.IconOption.Read;

			var rr = SmdpMessage.Parse(Env.SentOf("RR").Single().Text);
			Assert.Equal("0", rr.Destination);
			// The RR goes to destination 0 and carries the ref number 77 at field 4.
			Assert.Equal("77", rr[4]);

			// The stored row reads back the same message.
			var reloaded = new Inbox(service);
			reloaded.Load();
			var stored = reloaded.Items.Single(i => i.Id == item.Id);
			Assert.Equal("Load at dock 4, gate B", stored.Content);
			Assert.Equal(MessageItem.IconOption.Read, stored.State);
		}

		[Fact]
		public void InboundText_WithFewFieldsIsRejectedAndNotStored()
		{
			var before = service.Inbox.Count;

			var smdp = Env.Receive("3,0,8,T,101500 020324,5,2");

			Assert.False(smdp.Success);
			Assert.Equal(before, service.Inbox.Count);
		}

		[Fact]
		public void Alert_FromTheUnitGetsRefMinusOneAndIsClearedByOpcode5()
		{
			Env.Receive(Text(12, "from server"));
			// Swapping the header for "1,3,9,T" makes the message an alert from the unit, which
			// gets ref -1.
			Env.Receive(Text(12, "alert").Replace("3,0,7,T", "1,3,9,T"));
			Assert.Equal(-1, service.Inbox[0].TextMessage.RefNumber);

			// Opcode 5 of MT.1 drops only the alert. The server's text stays.
			NmeaDispatcher.This.Parse("MT.1.5", null);

			Assert.DoesNotContain(service.Inbox.Items, m => m.TextMessage.RefNumber == -1);
			Assert.Contains(service.Inbox.Items, m => m.Content == "from server");
		}

		[Fact]
		public void SendMessage_GoesToTheServerAndOutboxUntilDelivered()
		{
			// ReplyMessage is cleared, since another test can leave it set on the shared service.
			service.ReplyMessage = null;

			service.SendMessage("On my way");

			var sent = Env.SentOf("T").Single();
			var fields = SmdpMessage.Parse(sent.Text);
			Assert.Equal("0", fields.Destination);
			Assert.Equal("On my way", fields[12]);
			var item = service.Outbox[0];
			Assert.Equal("On my way", item.Content);
			Assert.Equal(MessageItem.IconOption.New, item.State);

			// Delivery turns the Outbox icon from New to Reply.
			sent.Delivered(null);

			Assert.Equal(MessageItem.IconOption.Reply, item.State);
		}

		[Fact]
		public void Reply_CarriesTheOriginalRefAndMenuNumbers()
		{
			Env.Receive(Text(31, "Pick up?"));
			var original = service.Inbox[0];
			service.ReplyMessage = original;

			service.SendMessage("Yes");
			service.ReplyMessage = null;

			var fields = SmdpMessage.Parse(Env.SentOf("T").Single().Text);
			// The reply takes the ref number 31 and the "2" from the original at fields 5 and 6.
			Assert.Equal("31", fields[5]);
			Assert.Equal("2", fields[6]);
			Assert.Equal(MessageItem.IconOption.Reply, original.State);
		}

		[Fact]
		public void CannedMenu_UpdateIsStoredAndClearedRemotely()
		{
			// The final "D" marks item 2 for deletion; item 1 leaves that field empty.
			Env.Receive("3,0,10,M,1,2,3,Running late,Late,0,0,D");
			Env.Receive("3,0,11,M,1,1,3,At the stop,Stop,0,0,");

			var menu = Evteza.ServiceContainer.GetService<ICannedStorage>().GetMenu(0).OrderBy(m => m.ItemId).ToList();
			Assert.Equal(new[] { "At the stop", "Running late" }, menu.Select(m => m.LongText));
			Assert.True(menu[1].IsDeletion);

			// Bit 8 of SM,1 empties canned menu 0.
			Env.Receive("3,0,12,SM,1,8");

			Assert.Empty(Evteza.ServiceContainer.GetService<ICannedStorage>().GetMenu(0));
		}

		[Fact]
		public void ClearBits_EmptyTheInboxAndTheOutbox()
		{
			Env.Receive(Text(40, "one"));
			service.SendMessage("two");
			Assert.NotEqual(0, service.Inbox.Count);
			Assert.NotEqual(0, service.Outbox.Count);

			// Bit 4 clears the Inbox and its new count. Bit 128 clears the Outbox.
			Env.Receive("3,0,13,SM,1,4");
			Assert.Equal(0, service.Inbox.Count);
			Assert.Equal(0, service.Inbox.NewCount);

			Env.Receive("3,0,14,SM,1,128");
			Assert.Equal(0, service.Outbox.Count);
		}
	}
}
