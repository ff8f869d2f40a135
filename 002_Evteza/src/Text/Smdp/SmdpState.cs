/*
 * Message states; TransmitQueue will not resend a head already marked Sending.
 */
namespace Evteza.Text.Smdp {

	public enum SmdpState {
		None,
		Queued,
		Sending,
		Sent,
		Dispatched,
		BuiltIn,
		CancelSending,
		Connected
	}

}
