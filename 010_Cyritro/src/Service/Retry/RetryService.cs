/*
 * Routes retry checks by device id. Id "0" uses the satellite-aware server policy, and any other
 * id, null included, uses the Qube policy. Each policy keeps its own level and counter across
 * calls.
 */
using Evteza.Client.Hub;
using System;

namespace Cyritro.Service.Retry
{
    public class RetryService : IRetryService
    {
        private readonly RetryBase qubeRetry;
        private readonly RetrySatellite serverRetry;

        public RetryService()
        {
            qubeRetry = new RetryQube();
            serverRetry = new RetrySatellite();
        }

        internal IRetry this[string deviceId]
        {
            get
            {
                if ("0".Equals(deviceId))
                {
                    return ServerRetry;
                }
                return QubeRetry;
            }
        }

        public RetryBase QubeRetry { get { return qubeRetry; } }

        public RetrySatellite ServerRetry { get { return serverRetry; } }

        public void Reset(string deviceId)
        {
            this[deviceId].Reset();
        }

        public bool Test(string deviceId, int delay)
        {
            return this[deviceId].Test(delay);
        }
    }
}
