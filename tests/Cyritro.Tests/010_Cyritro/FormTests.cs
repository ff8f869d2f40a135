/*
 * Tests form definitions (FD), form instances (FI) and erases (FE) received through Env.Receive,
 * and filled forms sent back through the shared MessageService. Layout gives a form with a
 * required header text field, a decimal with precision 4 and scale 1, a select defaulting to Yes,
 * and a link to form 6, definition 61. FormStorage keeps definitions as files named
 * form-definition, such as "5-57.xml", and looks them up by definition id. Tests share that
 * storage, so the send test stores its own copy under definition 58.
 */
using System.IO;
using System.Linq;
using Cyritro.Service.Messaging;
using Cyritro.Service.Messaging.Form;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.Services
{
	[Collection("Evteza")]
	public class FormTests
	{
		const string Layout = "<form name=\"Delivery\" form=\"5\" def=\"57\">" +
			"<string name=\"po\" label=\"PO\" header=\"true\" required=\"true\" size=\"10\"/>" +
			"<decimal name=\"qty\" label=\"Qty\" precision=\"4\" scale=\"1\"/>" +
			"<select name=\"ok\" label=\"Accepted\"><option selected=\"selected\">Yes</option><option>No</option></select>" +
			"<linkForm formRef=\"6\" defRef=\"61\" autoDelete=\"true\">Answer<param index=\"0\"/></linkForm>" +
			"</form>";

		readonly MessageService service = Env.Messages;

		public FormTests()
		{
			Env.Init();
		}

		[Fact]
		public void Definition_InstanceAndErase()
		{
			Assert.True(Env.Receive("3,0,20,FD,5,57," + MessageHelper.Escape(Layout)).Success);
			var path = FormStorage.This.GetFormPath("5-57.xml");
			Assert.True(File.Exists(path));
			// FormBases is keyed by definition id, and its entry prints as form-definition.
			Assert.Equal("5-57", FormStorage.This.FormBases[57].ToString());

			// The instance gives definition 57, an attribute count of 3, then the three values in
			// field order.
			Assert.True(Env.Receive("3,0,21,FI,101500 020324,57,9,1,0,0,1,45.50000,-73.60000,3,PO-88,2.5,Yes").Success);
			var item = service.Inbox[0];
			Assert.True(item.IsForm);
			// The content joins the form name and the header field's value.
			Assert.Equal("Delivery: PO-88", item.Content);
			Assert.False(((FormTextMessage)item.TextMessage).WaitForDefinition);

			var holder = FormStorage.This.GetFormHolder("5-57");
			Assert.Equal(new[] { FieldKind.Text, FieldKind.Digital, FieldKind.RadioBox }, holder.Fields.Select(f => f.Kind).ToArray());
			Assert.Equal(new[] { "Yes", "No" }, ((SelectionField)holder.Fields[2]).Items.Select(o => o.Label));
			// The linkForm element becomes the holder's one action, pointing at definition 61.
			Assert.Equal(61, holder.Actions.Single().DefId);

			// The erase names the form and its definition, as the definition came.
			Assert.True(Env.Receive("3,0,22,FE,5,57,101600 020324,5").Success);
			Assert.False(FormStorage.This.FormBases.ContainsKey(57));
			Assert.False(File.Exists(path));
		}

		[Fact]
		public void FormForAnUnknownDefinition_WaitsAndAsksTheServer()
		{
			Assert.True(Env.Receive("3,0,23,FI,101500 020324,99,9,1,0,0,0,,,1,x").Success);

			var form = (FormTextMessage)service.Inbox[0].TextMessage;
			Assert.True(form.WaitForDefinition);
			// With no definition 99 stored, the text comes from KeyTexts, which gives the key
			// followed by the formatted argument.
			Assert.Equal("message_form_definition_not_available 99", form.Text);
		}

		[Fact]
		public void FormMessage_WithMoreAttributesThanFieldsIsRejected()
		{
			// The count field says 5, but only two values follow.
			var smdp = Env.Receive("3,0,24,FI,101500 020324,57,9,1,0,0,0,,,5,a,b");

			Assert.Equal(SmdpMessage.AckReason.ParseError, smdp.Reason);
		}

		[Fact]
		public void FilledForm_IsSentWithItsFieldsInOrder()
		{
			Env.Receive("3,0,25,FD,5,58," + MessageHelper.Escape(Layout.Replace("def=\"57\"", "def=\"58\"")));
			var holder = FormStorage.This.GetFormHolder("5-58");
			BaseField missing;
			// GetAttributes returns null while the required "po" field is empty, and names that
			// field through its out parameter.
			Assert.Null(holder.GetAttributes(out missing));
			Assert.Equal("po", missing.Name);

			((TextField)holder.Fields[0]).Text = "PO-1, B";
			((TextField)holder.Fields[1]).Text = "12.5";
			// The DigitalField for qty is cast as TextField, as is the text field. The select
			// keeps its default, Yes.
			var values = holder.GetAttributes(out missing);
			service.SendForm(new FormTextMessage(holder.DefId, values) { Text = holder.DisplayableText });

			var sent = SmdpMessage.Parse(Env.SentOf("FI").Last().Text);
			// Index 5 holds the definition id and 13 the value count. The values follow in layout
			// order; "PO-1, B" stays one field in spite of its comma.
			Assert.Equal(new[] { "58", "3", "PO-1, B", "12.5", "Yes" }, new[] { sent[5], sent[13], sent[14], sent[15], sent[16] });
			Assert.Equal("Delivery: PO-1, B", service.Outbox[0].Content);
		}

		[Fact]
		public void DigitalField_KeepsItsPrecisionAndScale()
		{
			var f = new DigitalField { Precision = 4, Scale = 1 };

			Assert.True("123.4".IsInRange(f));
			Assert.True("-12".IsInRange(f));
			Assert.False("1234".IsInRange(f));
			Assert.False("1.23".IsInRange(f));
			Assert.False("1-2".IsInRange(f));
		}
	}
}
