using Evteza.Text.Smdp;

namespace Evteza.Text
{
    /// <summary>
    /// Provide a general device channel which could send a smdp data report
    /// </summary>
    public abstract class SmdpDeviceChannel : IMessageChannel<SmdpOutMessage>
    {
     
        /// <summary>
        /// Set at construction but can be changed later.
        /// </summary>
        int channel;
        /// <summary>
        /// Gets/Sets device channel
        /// </summary>
        public int Channel
        {
            get { return channel; }
            set { channel = value; }
        }

        /// <summary>
        /// SmdpDeviceChannel constructor
        /// </summary>
        /// <param name="channel">current device channel</param>
        public SmdpDeviceChannel(int channel)
        {
            this.channel = channel;
        }
        /// <summary>
        /// 连接是否有效
        /// </summary>
        public abstract bool IsAlive { get; }
        /// <summary>
        /// 名称
        /// </summary>
        public abstract string Name { get; }
        /// <summary>
        /// 发送数据报
        /// </summary>
        /// <param name="smdp"></param>
        /// <returns></returns>
        public abstract bool Send(SmdpOutMessage smdp);

        /// <summary>
        /// Does nothing by default; channels that can reconnect override it.
        /// </summary>
        public virtual void Reconnect()
        {

        }

        /// <summary>
        /// Logs show the channel by Name, for example "UDP".
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
