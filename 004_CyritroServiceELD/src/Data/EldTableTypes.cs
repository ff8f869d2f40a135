/*
 * Declares the shared value types of the ELD data layer: where a motion event came from (EMS or
 * server) and what kind it is, the IMotionEventItem shape carrying a vehicle's time, position,
 * odometer in hectometres and engine hours, the response codes and delivery methods of a DOT log
 * transfer, and IEldSequenceStore, a contract for reading and writing one integer sequence.
 */
using System;
using Mono.Data.Sqlite;
using Evteza;
using Cyritro;
using System.Data.Common;
using System.Data.SQLite;
using Evteza.Diagnostics;

namespace Cyritro.Service.ELD.Data
{
    public enum EventItemSource
    {
        EMS = 1,
        Server = 2
    }


    public enum EventItemType
    {
        MotionStart = 1,
        MotionEnd = 2,
        Intermediate = 3,
    }

    public interface IMotionEventItem
    {
        string VehicleID { get; set; }
        DateTime EventTimeUTC { get; set; }
        EventItemType EventType { get; set; }
        EventItemSource EventSource { get; set; }
        decimal Latitude { get; set; }
        decimal Longitude { get; set; }
        string CityState { get; set; }
        double Odometer_HectoMeters { get; set; }
        double EngineHours { get; set; }
    }

    public enum DOTTransferLogsResponseCode
    {
        Pending = -1,
        Success = 0,
        Failed = 1,
    }

    /// <summary>
    /// DOT transfer logs delivery method.
    /// </summary>
    public enum DOTTransferLogsDeliveryMethod
    {
        WebService = 0,
        Email = 1
    }

    public interface IEldSequenceStore {
        int ReadSequence(int defaultValue);
        bool WriteSequence(int sequence);
    }
}
