/*
 * Keeps the screen layout, a list of cells each pairing a data type with a unit, plus a unit
 * system number, and exchanges both as comma-separated messages. The constructor loads the layout
 * from a JSON config value, or four default cells when there is none. ParseMessage passes each
 * message to ProcessMessage, which checks piece counts and ranges and then either rejects the
 * message by setting its reason to INVALID_PARAMETER or stores the unit system and layout. A
 * stored layout goes through setScreenCellArrayList, which marks the setup Modified and hands the
 * list to the controller's data update.
 */
using System;

using Android.Content;

using Evteza.Diagnostics;

using Cyritro.MNav.Setup;
using Evteza.Text.Smdp;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cyritro.MNav.Setup
{
	public class EmsScreenLayoutSetup : EmsBaseSetup
	{
		private const String UNIT_SYSTEM = "EMS.UNIT_SYSTEM";
		private const String DATA_AND_UNIT_TYPE_ARRAY = "EMS.DATA_AND_UNIT_TYPE_ARRAY";

		private const String NUMBER_OF_ITEMS_TO_DISPLAY = "EMS.NUMBER_OF_ITEMS_TO_DISPLAY";
		private const String FIRST_DATA_TYPES_TO_DISPLAY = "EMS.FIRST_DATA_TYPES_TO_DISPLAY";

		private const String FIRST_DATA_TYPE_UNIT_OR_SECOND_DATA_TYPES_TO_DISPLAY = "EMS.FIRST_DATA_TYPE_UNIT_OR_SECOND_DATA_TYPES_TO_DISPLAY";
		public const int TRIP_STARTED = 51;

		private int unitSystem = 0;
		private EmsController emsController;

		public virtual List<ScreenCell> ScreenCellArrayList
		{
			get
			{
				return screenCellArrayList;
			}
		}

		/// <summary>
		/// Smallest accepted piece count: a six-piece header whose last piece, Fields[5], is the
		/// unit system.
		/// </summary>
		protected internal int NUMBER_OF_FIELDS = 6; 
		internal List<ScreenCell> screenCellArrayList = new List<ScreenCell>();

		public EmsScreenLayoutSetup(EmsController emsController, Context context) : base(context)
		{
			this.emsController = emsController;
			this.mContext = context;
			loadSettings();
		}

		/// <summary>
		/// Returns true when the message was applied and false once it is marked INVALID_PARAMETER;
		/// any parse, cast or index exception in the body ends in the same rejection through the
		/// catch.
		/// </summary>
		public bool ProcessMessage(SmdpMessage smdp)
		{
			Logger.Debug("EmsScreenLayoutSetup", "ProcessMessage():" + smdp.ToString());

			// Counts the pieces in the message text as commas plus one, e.g. "a,b,c" gives 5 - 3 +
			// 1 = 3.
			int smdpCount = smdp.ToString().Length - smdp.ToString().Replace(",", "").Length + 1;
			Logger.Debug("EmsScreenLayoutSetup", "smdpCount:" + smdpCount);
			if (smdpCount < NUMBER_OF_FIELDS )
			{
				return ReturnByInvalidParameter(smdp);
			}
			try
			{
				// The unit system must be 0 to 3; this local hides the field, which changes only
				// through setUnitSystem.
				int unitSystem = int.Parse(smdp.Fields[5]);
				if (unitSystem < 0 || unitSystem > 3)
				{
					return ReturnByInvalidParameter(smdp);
				}

				// Exactly six pieces only sets the unit system, and 0 is refused here because 0 is
				// the mode where each cell carries its own unit.
				if (smdpCount == NUMBER_OF_FIELDS)
				{
					if (unitSystem == 0)
					{
						return ReturnByInvalidParameter(smdp);
					}

					setUnitSystem(unitSystem);
					return true;
				}

				// Seven or more pieces carry a layout, with the cell count at Fields[6] in the
				// range 4 to 8.
				int numberOfItemsToDisplay = int.Parse(smdp.Fields[6]);
				if (numberOfItemsToDisplay < 4 || numberOfItemsToDisplay > 8)
				{
					return ReturnByInvalidParameter(smdp);
				}

				// Cells collect in a new list, so a message rejected part way leaves the stored
				// layout as it was.
				List<ScreenCell> screenCellArrayList = new List<ScreenCell>();
				if (unitSystem == 0)
				{
					// Unit system 0 sends a data type and unit pair per cell, so 4 cells need 6 +
					// 1 + 8 = 15 pieces.
					if (smdpCount != NUMBER_OF_FIELDS + 1 + 2 * numberOfItemsToDisplay)
					{
						return ReturnByInvalidParameter(smdp);
					}

					for (int i = 0; i < numberOfItemsToDisplay; i++)
					{
						// Pairs start at Fields[7]: cell 0 reads 7 and 8, cell 3 reads 13 and 14.
						int r = 7 + i * 2;

						UnitSupport.Sm27DataType firstDataType = (UnitSupport.Sm27DataType)int.Parse(smdp.Fields[r]);
						UnitSupport.Sm27UnitType firstUnitType = (UnitSupport.Sm27UnitType)int.Parse(smdp.Fields[r + 1]);
						if (!UnitSupport.Validate(firstDataType, firstUnitType))
						{
							return ReturnByInvalidParameter(smdp);
						}

						screenCellArrayList.Add(new ScreenCell(firstDataType, firstUnitType));

						Modified = true;
					}
				}
				else
				{
					// Other unit systems send only the data type, one piece per cell, so 4 cells
					// need 6 + 1 + 4 = 11 pieces.
					if (smdpCount != NUMBER_OF_FIELDS + 1 + numberOfItemsToDisplay)
					{
						return ReturnByInvalidParameter(smdp);
					}

					for (int i = 0; i < numberOfItemsToDisplay; i++)
					{
						int r = 7 + i;

						UnitSupport.Sm27DataType firstDataType = (UnitSupport.Sm27DataType)int.Parse(smdp.Fields[r]);
						// The unit comes from the unit system this message carries.
						UnitSupport.Sm27UnitType firstUnitType = UnitSupport.GetUnitType(unitSystem, firstDataType);
						if (!UnitSupport.Validate(firstDataType, firstUnitType))
						{
							return ReturnByInvalidParameter(smdp);
						}

						screenCellArrayList.Add(new ScreenCell(firstDataType, firstUnitType));

						Modified = true;
					}
				}
				// Reached only after every cell passed validation; the unit system is stored
				// first, then the new list replaces the layout.
				setUnitSystem(unitSystem);
				setScreenCellArrayList(screenCellArrayList, false);

				return true;
			}
			catch (Exception)
			{
				return ReturnByInvalidParameter(smdp);
			}
		}

		/// <summary>
		/// Stores the given list itself as the layout, marks the setup modified and sends the list
		/// to the controller's data update; always returns true.
		/// </summary>
		public virtual bool setScreenCellArrayList(List<ScreenCell> screenCellArrayList, bool calledFromUi)
		{
			Logger.Debug("EmsScreenLayoutSetup", "setScreenCellArrayList() - serializeData: " + JsonConvert.SerializeObject(screenCellArrayList));

			this.screenCellArrayList = screenCellArrayList;
			this.Modified = true;
			emsController.dataUpdate.processDisplayDataRequestMessage(screenCellArrayList);

			this.TripMinMaxAverageReportArrayList = screenCellArrayList;

			return true;
		}

		private List<ScreenCell> TripMinMaxAverageReportArrayList
		{
			set
			{
				for (int i = 0; i < value.Count; i++)
				{
					UnitSupport.Sm27DataType sm27DataType = value[i].sm27DataType;
				}
			}
		}

		public virtual int UnitSystem
		{
			get
			{
				return unitSystem;
			}
		}

		/// <summary>
		/// Sets Modified and returns true only when the value changes; storing the same value
		/// returns false and leaves Modified alone.
		/// </summary>
		public virtual bool setUnitSystem(int unitSystem)
		{
			Logger.Debug("EmsScreenLayoutSetup", "setUnitSystem() - unitSystem: " + unitSystem);
			if (this.unitSystem != unitSystem)
			{
				this.unitSystem = unitSystem;
				Modified = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes 27, 0, the cell count, then each cell as data type and unit numbers, e.g. cells
		/// (3,1) and (5,0) give "27,0,2,3,1,5,0"; units are written per cell whatever the unit
		/// system, and an empty layout gives "27,0,0," with a trailing comma.
		/// </summary>
		public override string convertToSmdpString()
		{
			return string.Format("{0:D},{1:D},{2:D},{3}", 27, 0, screenCellArrayList.Count, screenCellArrayListToSmdpString(screenCellArrayList));
		}

		private string screenCellArrayListToSmdpString(List<ScreenCell> screenCellArrayList)
		{
			string str = "";
			for (int i = 0; i < screenCellArrayList.Count; i++)
			{
				Logger.Debug("EmsScreenLayoutSetup", "screenCellArrayListToSmdpString() - screenCellArrayList: [" + screenCellArrayList[i].sm27DataType + "," + screenCellArrayList[i].sm27UnitType + "]");
				str = str + (int)screenCellArrayList[i].sm27DataType + "," + (int)screenCellArrayList[i].sm27UnitType;
				if (i < screenCellArrayList.Count - 1)
				{
					str += ",";
				}
			}
			return str;
		}

		/// <summary>
		/// Uses the stored layout as it is when the config value exists, without checking its cell
		/// count or units; otherwise builds the four default cells.
		/// </summary>
		protected void loadSettings()
		{
			screenCellArrayList = ArrayListData;
			if (screenCellArrayList != null)
			{
				Logger.Debug("EmsScreenLayoutSetup", "loadSettings() - screenCellArrayList.size(): " + screenCellArrayList.Count);
				for (int i = 0; i < screenCellArrayList.Count; i++)
				{
					ScreenCell screenCell = screenCellArrayList[i];
					Logger.Debug("EmsScreenLayoutSetup", "loadSettings() - cell: " + screenCell.sm27DataType + " : " + screenCell.sm27UnitType);
				}
			}
			else
			{
				Logger.Debug("EmsScreenLayoutSetup", "loadSettings() - screenCellArrayList: <empty>");
				screenCellArrayList = new List<ScreenCell>();
				screenCellArrayList.Add(new ScreenCell (UnitSupport.Sm27DataType.WHEEL_BASED_SPEED, UnitSupport.Sm27UnitType.KILOMETER_PER_HOUR));
				screenCellArrayList.Add(new ScreenCell (UnitSupport.Sm27DataType.RPM, UnitSupport.Sm27UnitType.RPM));
				screenCellArrayList.Add(new ScreenCell (UnitSupport.Sm27DataType.OVER_SPPED_COUNT, UnitSupport.Sm27UnitType.NONE));
				screenCellArrayList.Add(new ScreenCell (UnitSupport.Sm27DataType.OVER_REV_COUNT, UnitSupport.Sm27UnitType.NONE));
			}
		}

		/// <summary>
		/// Returns null when the key is missing or holds JSON null; malformed JSON throws from
		/// JsonConvert and, through loadSettings, out of the constructor.
		/// </summary>
		private List<ScreenCell> ArrayListData
		{
			get
			{
				List<ScreenCell> cellList = null;
				String json = RuntimeEnvironment.This.Config.GetValue(DATA_AND_UNIT_TYPE_ARRAY, (string)null);

				Logger.Debug("EmsScreenLayoutSetup", "GetValue() - json: " + json);
				if (json != null)
				{
					cellList = JsonConvert.DeserializeObject<List<ScreenCell>>(json);
				}

				Logger.Debug("EmsScreenLayoutSetup", "SerializeObject() - cellList: " + JsonConvert.SerializeObject(cellList));
				return cellList;
			}
		}

		internal virtual bool ReturnByInvalidParameter(SmdpMessage smdp)
		{
			smdp.Reason = SmdpMessage.AckReason.INVALID_PARAMETER;
			return false;
		}

		/// <summary>
		/// The message type is ignored and the result is dropped, so callers see a rejection only
		/// through smdp.Reason.
		/// </summary>
		public override void ParseMessage(string msgType, SmdpMessage smdp)
		{
			ProcessMessage(smdp);
		}
  }
}
