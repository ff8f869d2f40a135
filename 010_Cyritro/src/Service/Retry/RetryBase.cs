/*
 * Computes escalating retry delays from a seven-value setting: three interval/count pairs and a
 * final interval. Test succeeds once the time waited reaches the current level's interval, and
 * each success counts as an attempt. When a level's count is used up, the next DelayTime read
 * moves to the next level, stopping at the last. The setting comes from the retry section of the
 * config and falls back to a built-in default.
 */
using Evteza.IO;
using System;

namespace Cyritro.Service.Retry
{
    public class RetryBase : IRetry
    {
        private const string Sm7 = "SM7";
        private const string Sm7Default = "8,4,30,4,120,4,900";

        private RetrySetting[] retries;
        private int retry;
        private int level;
        private RetrySetting curRetry;
        private string sm7Default;
        private string sm7Key;

        public int Retry
        {
            get { return retry; }
            set { this.retry = value; }
        }

        private static IniSector sector;
        public static IniSector Sector
        {
            get
            {
                if (sector == null)
                {
                    sector = RuntimeEnvironment.This.Config["retry"];
                }
                return sector;
            }
        }

        public RetryBase()
            : this(Sm7Default, Sm7)
        {
        }

        private int maxLevel = 4;



        public RetryBase(string sm7Default, string sm7Key = "")
        {
            this.sm7Default = sm7Default;
            this.sm7Key = sm7Key;
            Init();
            Reset();
        }

        protected virtual void Init()
        {
            // An empty key skips the config lookup. Otherwise the SM7 entry is read, and any read
            // or parse failure falls back to the default.
            if (string.IsNullOrEmpty(sm7Key))
            {
                Set(sm7Default);
                return;
            }
            try
            {
                Set(Sector.GetValue(Sm7, sm7Default));
            }
            catch
            {
                Set(sm7Default);
            }
        }

        protected void Set(string args)
        {
            var arg = args.Split(',');
            // Seven values give four levels, each pair read as interval then count; the last level
            // has count 0. Example: the default yields intervals 8, 30 and 120 with count 4 each,
            // then 900 with count 0.
            retries = new RetrySetting[(arg.Length + 1) / 2];
            retries[0] = new RetrySetting(int.Parse(arg[1]), int.Parse(arg[0]));
            retries[1] = new RetrySetting(int.Parse(arg[3]), int.Parse(arg[2]));
            retries[2] = new RetrySetting(int.Parse(arg[5]), int.Parse(arg[4]));
            retries[3] = new RetrySetting(0, int.Parse(arg[6]));
            curRetry = retries[0];

            level = 0;
            maxLevel = retries.Length;
        }

        public virtual int DelayTime
        {
            get
            {
                if (curRetry.IsAvailable(retry))
                {
                    return curRetry.Interval;
                }

                // Reading DelayTime has a side effect: once the level's count is exceeded, it
                // moves to the next level and zeroes the retry counter. Example: at level 0 with
                // count 4, tests at retry 0 through 4 use interval 8, and the next read switches
                // to 30.
                curRetry = GetNext();
                return curRetry.Interval;
            }
        }

        private RetrySetting GetNext()
        {
            retry = 0;
            // The level never passes the last index, so the final interval repeats indefinitely.
            this.level = Math.Min(maxLevel - 1, ++level);
            return retries[level];
        }

        public virtual void Reset()
        {
            curRetry = retries[0];
            level = 0;
            retry = 0;
        }

        public virtual bool Test(int delay)
        {
            bool retry = delay >= DelayTime;
            if (retry)
            {
                this.retry++;
            }
            return retry;
        }

        public override string ToString()
        {
            return string.Format("level:{0},retry{1},rs:{2}", level, retry, curRetry.ToString());
        }
    }
}
