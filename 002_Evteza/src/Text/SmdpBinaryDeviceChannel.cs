using Evteza.Text.Smdp;

namespace Evteza.Text
{
    /// <summary>
    /// 二进制SMDP数据报通道 
    /// </summary>
    public abstract class SmdpBinaryDeviceChannel : SmdpDeviceChannel, IMessageChannel<byte[]>
    {
        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        public abstract bool Send(byte[] packet);
        /// <summary>
        /// Initializes a new instance of the <see cref="SmdpBinaryDeviceChannel"/> class.
        /// </summary>
        /// <param name="channel">The channel.</param>
        public SmdpBinaryDeviceChannel(int channel) : base(channel) { }

        /// <summary>
        /// 发送Smdp消息
        /// </summary>
        /// <param name="smdp"></param>
        /// <returns></returns>
        public override bool Send(SmdpOutMessage smdp)
        {
            // Sends only the packet bytes; Send(byte[]) in the subclass decides the destination.
            return Send(smdp.Packet);
        }
    }
}
