using Cyritro.Service.RPM;
using Cyritro.Service.Workflow.Data;
using System;
using System.Collections.Generic;
using System.IO;

namespace Cyritro.Workflow
{
    public class RouteHeaders
    {
        #region Private constants and read-only variables

        private const string Filename = "WfRouteHdrs.bin";

        private readonly string filename;

        #endregion Private constants and read-only variables

        #region Properties

        private List<RouteHeaderSmdp> Repository { get; set; }

        #endregion Properties

        #region Routes

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RouteHeaders()
        {
            // The path is resolved once here and used by every later Save, Load and Delete.
            filename = RuntimeEnvironment.This.GetConfigFilePath(Filename);
            Repository = new List<RouteHeaderSmdp>();
        }

        /// <summary>
        /// Read the specific Executable Route Header.
        /// </summary>
        /// <param name="routeInstanceId">Provides the GUID relating to the specific Executable Route Header to be retrieved.</param>
        /// <returns>Returns the Executable Route Header or null if not found.</returns>
        public RouteHeaderSmdp GetRouteHeader(Guid routeInstanceId)
        {
            // Returns the first match in list order, or null when none matches.
            return Repository.Find(x => x.RouteInstanceID == routeInstanceId);
        }

        /// <summary>
        /// Read the Executable Route Headers for the provided status.
        /// </summary>
        /// <param name="status">Provides the relevant EventStatus.</param>
        /// <returns>Returns all relevant Executable Route Headers.</returns>
        public List<RouteHeaderSmdp> GetRouteHeadersByStatus(EventStatus status)
        {
            return Repository.FindAll(x => x.EventStatus == status);
        }

        /// <summary>
        /// Appends an array of Executable Route Headers to the Repository. The existing objects can be replaced.
        /// </summary>
        /// <param name="routeHeaders">Provides the array of Executable Route Headers for processing.</param>
        public void Add(RouteHeaderSmdp[] routeHeaders)
        {
            // Headers are added without saving, then saved once. A null array throws here. An
            // empty array still reaches Save, which removes the file if the list is empty.
            foreach (var routeHeader in routeHeaders)
            {
                Add(routeHeader, false);
            }

            Save();
        }

        /// <summary>
        /// Appends an Executable Route Header to the Repository. If the object already exists then it is replaced.
        /// </summary>
        /// <param name="routeHeader">Provides the Executable Route Header to be processed.</param>
        public void Add(RouteHeaderSmdp routeHeader)
        {
            Add(routeHeader, true);
        }

        /// <summary>
        /// Appends an Executable Route Header to the Repository. If the object already exists then it is replaced.
        /// </summary>
        /// <param name="routeHeader">Provides the Executable Route Header to be processed.</param>
        /// <param name="save">Indicates whether to save immediately.</param>
        void Add(RouteHeaderSmdp routeHeader, bool save)
        {
            // Contains and Remove rely on RouteHeaderSmdp's own equality, so a header is replaced
            // only when that equality matches. The replacement goes to the end of the list, not
            // back to its old position.
            if (Repository.Contains(routeHeader))
            {
                Repository.Remove(routeHeader);
            }

            Repository.Add(routeHeader);

            if (save)
            {
                Save();
            }
        }

        /// <summary>
        /// Delete the relevant Executable Route Header.
        /// </summary>
        /// <param name="routeInstanceID">Provides the GUID relating to the specific Executable Route Header to be retrieved.</param>
        public void Delete(Guid routeInstanceID)
        {
            var routeHeader = GetRouteHeader(routeInstanceID);

            if (routeHeader == null)
            {
                return;
            }

            Repository.Remove(routeHeader);
            Save();
        }

        /// <summary>
        /// Delete all Executable Route Headers for the provided status.
        /// </summary>
        /// <param name="eventStatus">Provides the relevant EventStatus.</param>
        public void DeleteByStatus(EventStatus eventStatus)

        {
            // FindAll returns a separate list, so removing from Repository inside the loop does
            // not disturb the enumeration.
            var routeHeaders = Repository.FindAll(x => x.EventStatus == eventStatus);

            // Nothing matched, so the file is not rewritten.
            if (routeHeaders.Count <= 0)
            {
                return;
            }

            foreach (var routeHeader in routeHeaders)
            {
                Repository.Remove(routeHeader);
            }

            Save();
        }

        /// <summary>
        /// Update the Route Status for the Executable Route Header.
        /// </summary>
        /// <param name="routeInstanceId">Provides the GUID of the relevant Route.</param>
        /// <param name="eventStatus">Provides the latest status to be updated.</param>
        public void UpdateRouteStatus(Guid routeInstanceId, EventStatus eventStatus)
        {
            var routeHeader = GetRouteHeader(routeInstanceId);

            // An unknown ID or an unchanged status returns without writing the file.
            if (routeHeader == null || routeHeader.EventStatus == eventStatus)
            {
                return;
            }

            // This changes the stored instance itself, so any caller already holding this header
            // sees the new status.
            routeHeader.EventStatus = eventStatus;
            Save();
        }

        /// <summary>
        /// Sorts, from the earliest to latest dates, the Executable Route Headers that has been accepted, activated and executed.
        /// </summary>
        /// <returns>Returns a list of Executable Route Headers in chronological order, if the list is empty then returns an empty list.</returns>
        public List<RouteHeaderSmdp> GetAcceptedRouteChronologically()
        {
            var list = Repository.FindAll(x => EventStatus.RouteAccepted == x.EventStatus || EventStatus.RouteActivated == x.EventStatus || EventStatus.RouteStarted == x.EventStatus);
            // List.Sort is not stable, so headers with equal start times may come out in any
            // order.
            list.Sort((x, y) => DateTime.Compare(x.StartDateTime, y.StartDateTime)); // From earliest to latest
            return list;
        }

        /// <summary>
        /// Sorts, from the earliest to latest dates, the status of the Executable Route Header that has been accepted,.
        /// </summary>
        /// <returns>Returns a list of Executable Route Headers in chronological order, if the list is empty then returns an empty list.</returns>
        public List<RouteHeaderSmdp> GetAcceptedRouteStatusOnlyChronologically()
        {
            var list = Repository.FindAll(x => EventStatus.RouteAccepted == x.EventStatus);
            list.Sort((x, y) => DateTime.Compare(x.StartDateTime, y.StartDateTime)); // From earliest to latest
            return list;
        }

        /// <summary>
        /// Determines the current Executable Route Header that has been activated, based on chronological order.
        /// </summary>
        /// <returns>Returns the Executable Route Header or if not found a null value.</returns>
        public RouteHeaderSmdp GetActivatedRouteHeader()
        {
            var list = Repository.FindAll(x => EventStatus.RouteActivated == x.EventStatus || EventStatus.RouteStarted == x.EventStatus);
            list.Sort((x, y) => DateTime.Compare(x.StartDateTime, y.StartDateTime)); // From earliest to latest

            // FindAll never returns null. The result is the earliest activated or started header,
            // or null when there is none.
            return list != null && list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Persists the Repository to the file system.
        /// </summary>
        private void Save()
        {
            // Any failure is swallowed. Callers get no signal, and the in-memory list keeps the
            // change either way.
            try
            {
                // An empty list deletes the file instead of writing an empty array, so Load later
                // finds no file and leaves the list empty.
                if (Repository.Count <= 0)
                {
                    Delete();
                    return;
                }

                var data = new RouteHeaderArray { RouteHeaders = Repository.ToArray() };
                BinarySerializer.SaveToFile(filename, data);
            }
            catch (Exception)
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Loads the relevant Repository from the file system. If there is no file, then there will no effect.
        /// </summary>
        public void Load()
        {
            if (!File.Exists(filename))
            {
                return;
            }

            try
            {
                var data = BinarySerializer.ReadFromFile<RouteHeaderArray>(filename);
                // Entries are appended, not merged, so calling Load on a list that already holds
                // entries keeps both copies. If reading fails part-way, headers added before the
                // failure stay in the list.
                foreach (var routeHeader in data.RouteHeaders)
                {
                    Repository.Add(routeHeader);
                }
            }
            catch (Exception)
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Deletes the file relating to this data object.
        /// </summary>
        void Delete()
        {
            try
            {
                Repository.Clear();
                File.Delete(filename);
            }
            catch (Exception)
            {
                // Do nothing
            }
        }

        #endregion Routes
    }
}
