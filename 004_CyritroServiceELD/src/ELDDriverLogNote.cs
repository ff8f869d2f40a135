using System;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// The note (annotation) of a log item, taken from the item; driverID names who wrote it and
    /// defaults to the item's driver.
    /// </summary>
    public class ELDDriverLogNote
    {
        public ELDDriverLogNote(ELDDriverLogItem logItem, string driverID = null)
        {
            LogItem = logItem;
            DriverID = string.IsNullOrEmpty(driverID) ? logItem.DriverID : driverID;
            Note = logItem.Note;
        }

        public ELDDriverLogItem LogItem { get; private set; }
        public string DriverID { get; private set; }
        public string Note { get; private set; }
    }
}
