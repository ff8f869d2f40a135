/*
 * Registers a handler for "SE" messages when built. The handler reads a scheme id from field 4,
 * marks ids outside 0..7 as InvalidData, and passes the message to that scheme entry.
 */
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
	internal class SubscribeEventMessage
	{
		private readonly DriverScheme drvScheme;

		internal SubscribeEventMessage( DriverScheme drvScheme ) {
			this.drvScheme=drvScheme;
			
			SmdpDispatcher.This.Add( "SE", SubscribeEventHandler );
		}
		
		private void SubscribeEventHandler( string msgType, SmdpMessage smdp ) {
			int schemeId=smdp.GetInt( 4 );

			if ( schemeId<0 || schemeId>=8 ) {
				smdp.Reason=SmdpMessage.AckReason.InvalidData;
				return;
			}
			
			drvScheme.items[schemeId].ProcessSubscriptionData( smdp );
		}
	}
}
