/*
 * Parses one canned-menu entry from a server message and writes it back out in comma-separated
 * form. Parse turns the server's 1-based menu and item numbers into 0-based ones. It also decodes
 * the command field into a form reference, a deletion marker, a submenu link or a satellite flag.
 * ToString adds the 1 back and repeats the raw command. CannedMessage wraps the item as a message
 * handler and decides whether Parse may ask FormStorage for a form definition it does not yet
 * hold.
 */
using System;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;
using Cyritro.Service.Messaging.Form;

namespace Cyritro.Service.Messaging
{
	public class CannedMenuItem : IFormKey
	{
		/// <summary>
		/// Parse reads fields up to index 11, so a message with fewer fields is rejected with
		/// IncorrectValue and leaves the item unchanged.
		/// </summary>
		const int NumOfFields = 12;
		protected bool doQueryForm;
		protected int menuId;
		protected int itemId;
		protected int count;
		protected string longText = string.Empty;
		protected string shortText = string.Empty;
		protected int startEditChars;
		protected int numberOfChars;
		protected int subMenuId = -1;
		protected string menuCmd = string.Empty;
		protected int formId = -1;
		protected int defId;
		/// <summary>
		/// Keeps the command text exactly as received, before Parse shortens a deletion command to
		/// "D", so ToString repeats what the server sent.
		/// </summary>
		protected string feild11 = string.Empty;
		bool satelliteEnabled;
		
		public CannedMenuItem()
		{
		}

		public int MenuId 
		{
			get { return menuId; }
			set { menuId = value; }
		}

		public int ItemId 
		{
			get { return itemId; }
			set { itemId = value; }
		}

		public int Count 
		{
			get { return count; }
			set { count = value; }
		}

		public string LongText 
		{
			get { return longText; }
			set { longText = value; }
		}

		public string ShortText 
		{
			get { return shortText; }
			set { shortText = value; }
		}

		public int StartEditChars 
		{
			get { return startEditChars; }
			set { startEditChars = value; }
		}

		public int NumberOfChars 
		{
			get { return numberOfChars; }
			set { numberOfChars = value; }
		}

		public string MenuCmd 
		{
			get { return menuCmd; }
			set { menuCmd = value; }
		}

		public bool IsDeletion { get { return this.MenuCmd.Equals("D"); } }

		public int SubMenuId { get { return subMenuId; } }

		public int FormId { get { return formId; } }

		public int DefId { get { return defId; } }

		public bool IsFormEntry { get { return formId != -1; } }

		public bool SatelliteEnabled {get { return satelliteEnabled; } }

		public override string ToString()
		{
			return string.Format ("{0},{1},{2},{3},{4},{5},{6},{7}",
			                      menuId+1,
			                      itemId+1, 
			                      count, 
			                      MessageHelper.Escape(longText), 
			                      MessageHelper.Escape(shortText), 
			                      startEditChars, 
			                      numberOfChars, 
			                      feild11
			                      );
		}

		public void Parse(SmdpMessage smdp)
		{
			if (smdp.Count < NumOfFields)
			{
				smdp.Reason = SmdpMessage.AckReason.IncorrectValue;
				return;
			}
			menuId = smdp.GetInt(4);
			// Example: a server menu number of 3 is stored as 2, and ToString writes 3 again.
			menuId--; // Server list starts 1.
			itemId = smdp.GetInt(5);
			itemId--; // index starts 1.
			count = smdp.GetInt(6);
			longText = smdp[7];
			shortText = smdp[8];
			startEditChars = smdp.GetInt(9);
			numberOfChars = smdp.GetInt(10);
			menuCmd = smdp[11];
			this.feild11 = menuCmd;
			// Clamps the edit start to the text, so a start of 20 on a 12-character text becomes
			// 12.
			if (startEditChars > 0 && startEditChars > longText.Length)
			{
				startEditChars = longText.Length;
			}

			if (menuCmd.Length > 1)
			{
				switch(menuCmd[0])
				{
				// "F12/34" gives formId 12 and defId 34; a parse error here is ignored by the
				// empty catch.
				case 'F':
					try{
						string[] fields = menuCmd.Substring(1).Split('/');
						formId = int.Parse(fields[0]);
						defId = int.Parse(fields[1]);

						if (doQueryForm && !FormStorage.This.FormBases.ContainsKey(defId))
						{
							FormStorage.This.QueryForm(this, 200);
						}

					}catch{}
					break;
				// "DS" sets the satellite flag and "DX" clears it; in both cases menuCmd becomes
				// "D", so IsDeletion is true.
				case 'D':
					satelliteEnabled = menuCmd[1] == 'S';
					menuCmd = "D";
					break;
				// "M5" links to submenu 4 in 0-based numbering.
				case 'M':
					subMenuId = int.Parse(menuCmd.Substring(1));
					subMenuId--; // menu idx startss 0
					break;
				}
			}
			else if (menuCmd.Length == 1)
			{
				// A one-character command only sets the satellite flag, true for "S"; a lone "D"
				// still counts as a deletion through IsDeletion.
				satelliteEnabled = menuCmd[0] == 'S';
			}
		}
	}


	public class CannedMessage : CannedMenuItem, ISmdpHandler, IMessageHandler<SmdpMessage>
	{
		/// <summary>
		/// doQueryForm decides whether Parse requests an unknown form definition from FormStorage.
		/// </summary>
		public CannedMessage(bool doQueryForm)
		{
			this.doQueryForm = doQueryForm;
		}

		public void ParseMessage(string msgType, SmdpMessage smdp)
		{
			this.Parse(smdp);
		}
	}
}
