/*
 * One retry level: an interval and how many retries it allows.
 */
namespace Cyritro.Service.Retry
{
    public class RetrySetting
    {
        private readonly int count;
        private readonly int interval;

        public RetrySetting(int count, int interval)
        {
            this.count = count;
            this.interval = interval;
        }

        public int Count
        {
            get
            {
                return count;
            }
        }

        public int Interval
        {
            get
            {
                return interval;
            }
        }

        internal bool IsAvailable(int retry)
        {
            // Interval 0 never expires the level. Otherwise retries 0 through count pass, so count
            // 4 allows five attempts.
            if (interval == 0)
            {
                return true;
            }

            return retry <= count;
        }

        public override string ToString()
        {
            return string.Format("cnt:{0},itv:{1}", count, interval);
        }
    }
}
