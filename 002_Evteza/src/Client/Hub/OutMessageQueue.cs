/*
 * Queues outgoing SMDP messages on a ThreadedQueue and hands each one to the message gateway,
 * generating its content first when GenerateWhenSend is set; SetGateway must run before processing
 * starts.
 */
using Evteza.Text.Smdp;
using Evteza.Threading;
using Evteza.Text;
using Evteza.Client.Hub;

namespace Evteza.Client.Hub
{
  public class OutMessageQueue : ThreadedQueue<SmdpOutMessage>, IOutMessageQueue
  {
    bool ready;
    MessageGateway gateway;

    public bool Ready
    {
      get { return this.ready; }
      set
      {
        this.ready = value;
        this.Signal();
      }
    }
    /// <summary>
    /// Signals are dropped while the queue is not ready, and setting Ready signals again.
    /// </summary>
    protected override void Signal()
    {
      if (this.ready)
        base.Signal();
    }

    public OutMessageQueue()
    {
      ProcessItemAction = this.Process;
    }

    private void Process(SmdpOutMessage smdp)
    {
      if (smdp.GenerateWhenSend) SmdpBroker.Generate(smdp);
      this.gateway.ReceiveMessage(smdp);
    }

    public void SetGateway(IMessageGateway messageGateway)
    {
      this.gateway = messageGateway as MessageGateway;
    }
  }
}
