/*
 * Tests binary (B) sentences for route requests and workflow route searches. Each request is
 * caught in Env.Sent and rescanned with Env.Scan, and its payload is read back with
 * BinarySerializer. A reply is built and handed to Env.ReceiveBinary. The result is read from the
 * popup it raises with Env.Popped. ServerRequest and ServerRouteSearch act as the server's
 * protobuf view of what the workflow sends.
 */
using System;
using System.Linq;
using Cyritro.Service.RPM;
using Cyritro.Service.Workflow.Data;
using Cyritro.Workflow;
using ProtoBuf;
using Xunit;

namespace Cyritro.Tests.Services
{
	/// <summary>
	/// The server's side of a workflow request.
	/// </summary>
	[ProtoContract]
	[ProtoInclude(100, typeof(ServerRouteSearch))]
	public class ServerRequest
	{
		/// <summary>
		/// ProtoInclude 100 on the base lets ToObject&lt;ServerRequest&gt; return a
		/// ServerRouteSearch.
		/// </summary>
		[ProtoMember(1)]
		public MessageTypeSmdp MessageType { get; set; }
	}

	[ProtoContract]
	public class ServerRouteSearch : ServerRequest
	{
		[ProtoMember(1)]
		public string RouteName { get; set; }
	}

	[Collection("Evteza")]
	public class RouteTests
	{
		/// <summary>
		/// Static, so every test of the class shares one WorkflowService built from the "RPM"
		/// config.
		/// </summary>
		static WorkflowService workflow;

		public RouteTests()
		{
			Env.Init();
			if (workflow == null)
				workflow = new WorkflowService(RuntimeEnvironment.This.Config["RPM"]);
		}

		/// <summary>
		/// Puts the package type at byte 0, leaves byte 1 zero, and copies the body from byte 2.
		/// For a 5-byte body the result is 7 bytes.
		/// </summary>
		static byte[] Framed(byte type, byte[] body)
		{
			var data = new byte[body.Length + 2];
			data[0] = type;
			Array.Copy(body, 0, data, 2, body.Length);
			return data;
		}

		[Fact]
		public void RouteHeader_RequestAndResponseRoundTrip()
		{
			var rpm = RpmService.This;

			RouteRequest.This.SendRouteHeaderRequest("77", "North 1", "");

			var sent = Env.Scan(Env.SentOf("B").Single().Packet).ToRpmDataMessage();
			Assert.Equal(RpmDataOptions.RouteHeaderRequest, sent.PackageType);
			var request = BinarySerializer.ToObject<RouteHeaderRequestSmdp>(sent.Payload);
			Assert.Equal("77", request.AttendantPIN);
			// The empty third argument adds no second route name.
			Assert.Equal(new[] { "North 1" }, request.RouteDisplayNames);

			var response = new RouteHeaderResponseSmdp
			{
				RouteHeaderResponses = new[]
				{
					new RouteHeaderInfoSmdp { RouteDisplayName = "North 1", ErrorInfo = new ErrorInfoSmdp { ErrorMessage = "ok", ReasonCode = RpmReasonCodeSmdp.RouteValid } },
					new RouteHeaderInfoSmdp { RouteDisplayName = "South", ErrorInfo = new ErrorInfoSmdp { ErrorMessage = "taken", ReasonCode = RpmReasonCodeSmdp.RouteTaken } },
				}
			};
			Env.ReceiveBinary("3,0,40,B,101,,0", Framed(RpmDataOptions.RouteHeaderResponse, BinarySerializer.ToBytes(response)));

			// Route2 holds the second response. RouteIdStrings holds only North 1, whose reason
			// code is RouteValid.
			var header = Env.Popped<RouteHeader>(RpmConst.RouteHeaderResponse);
			Assert.Equal("South", header.Route2Name);
			Assert.Equal("taken", header.Route2Result);
			Assert.Equal(new[] { "North 1" }, header.RouteIdStrings);
		}

		[Fact]
		public void RouteRequest_AsksForVersionlessCopiesOfUnknownRoutes()
		{
			var rpm = RpmService.This;

			RouteRequest.This.SendRouteRequest(new[] { "East 3" });

			var sent = Env.Scan(Env.SentOf("B").Single().Packet).ToRpmDataMessage();
			Assert.Equal(RpmDataOptions.RouteConfirmationRequest, sent.PackageType);
			var info = BinarySerializer.ToObject<RouteRequestSmdp>(sent.Payload).RouteRequests.Single();
			Assert.Equal("East 3", info.RouteDisplayName);
			// Route requests are flagged to skip the version check.
			Assert.True(info.IsNoVersionCheck);
		}

		[Fact]
		public void WorkflowRouteSearch_RoundTrip()
		{
			new Cyritro.Workflow.OutboundEvent(workflow).SendRPM2RouteSearch("", "Route 9");

			var sent = Env.Scan(Env.SentOf("B").Single().Packet);
			// Workflow messages use application id 102 and RPM messages use 101, as the reply
			// headers do.
			Assert.Equal(102, sent.AppId);
			Assert.Equal((int)MessageTypeSmdp.RouteSearch, sent.PackageType);
			var request = (ServerRouteSearch)BinarySerializer.ToObject<ServerRequest>(sent.Payload);
			Assert.Equal("Route 9", request.RouteName);

			var id = Guid.NewGuid();
			var reply = new RouteSearchResponseSmdp
			{
				MessageType = MessageTypeSmdp.RouteSearch,
				ResponseCode = ResponseCodeSmdp.Success,
				RouteName = "Route 9",
				Routes = new[] { new RouteHeaderSmdp { RouteInstanceID = id, RouteDisplayName = "Route 9", EventStatus = EventStatus.RouteAssigned } }
			};
			// The reply is serialized as the base ResponseSmdp, so the subtype is carried in the
			// payload.
			Env.ReceiveBinary("3,0,41,B,102,,1", BinarySerializer.ToBytes<ResponseSmdp>(reply));

			// The popup is named by the message type.
			var found = Env.Popped<RouteSearchResponseSmdp>(MessageTypeSmdp.RouteSearch.ToString()).Routes.Single();
			Assert.Equal(id, found.RouteInstanceID);
			Assert.Equal(EventStatus.RouteAssigned, found.EventStatus);
		}

		[Fact]
		public void WorkflowReply_WithAnErrorCodeIsReportedAsError()
		{
			var reply = new RouteSearchResponseSmdp
			{
				MessageType = MessageTypeSmdp.RouteSearch,
				ResponseCode = ResponseCodeSmdp.Error,
				ErrorCode = ErrorCodeSmdp.RouteNotFound
			};
			// An error reply raises a popup named by the Error response code, not by the message
			// type.
			Env.ReceiveBinary("3,0,42,B,102,,1", BinarySerializer.ToBytes<ResponseSmdp>(reply));

			Assert.Equal(ErrorCodeSmdp.RouteNotFound, Env.Popped<ResponseSmdp>(ResponseCodeSmdp.Error.ToString()).ErrorCode);
		}
	}
}
