/*
 * Retry policy that uses the SM44 setting while satellite connectivity is on and a plain RetryBase
 * with the SM7 setting while it is off. Any change in connectivity resets both.
 */
using Evteza;
using Evteza.IO;

namespace Cyritro.Service.Retry
{
    public class RetrySatellite : RetryBase
    {
        public const string Sm44 = "SM44";
        public const string Sm44Default = "60,4,120,4,900,4,1800";

        private readonly BoolState satelliteConnectivityState;
        private readonly RetryBase baseRetryConfig = new RetryBase();

        public RetrySatellite()
        {
            satelliteConnectivityState = StateService.This.Find<BoolState>("satellite.connectivity");
            satelliteConnectivityState.StateChanged += s =>
            {
                this.Reset();
            };
        }

        /// <summary>
        /// The base constructor calls this override, so SM44 replaces SM7 here. A failed read or
        /// parse falls back to the default intervals 60, 120, 900 and 1800.
        /// </summary>
        protected override void Init()
        {
            try
            {
                this.Set(Sector.GetValue(Sm44, Sm44Default));
            }
            catch
            {
                this.Set(Sm44Default);
            }
        }


        public override void Reset()
        {
            base.Reset();
            // Both policies are reset, so after a connectivity switch either one starts from its
            // first level.
            baseRetryConfig.Reset();
        }

        public override bool Test(int delay)
        {
            if (satelliteConnectivityState.Value)
            {
                return base.Test(delay);
            }
            else
            {
                return baseRetryConfig.Test(delay);
            }

        }

        public override string ToString()
        {
            if (satelliteConnectivityState.Value)
            {
                return base.ToString();
            }
            else
            {
                return baseRetryConfig.ToString();
            }
        }
    }
}
