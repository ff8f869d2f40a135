/*
 * Sends and fetches SMDP packets over HTTP and makes JSON account calls against a configurable
 * base URL. All requests share one lazily built HttpClient, which is disposed and rebuilt after a
 * send throws. TestMode picks the URL scheme: either the base URL plus REST-style paths, or the
 * base URL with its last three characters cut and a .smdp resource appended. Every call blocks on
 * its task and signals failure by logging and returning false or null.
 */
using Newtonsoft.Json;
using Evteza;
using Evteza.Client;
using Evteza.Client.Hub;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Maps;
using Evteza.Net;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza.Xml;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Cyritro.RunTime;

namespace Cyritro.Web
{
    public class HttpChannel : SmdpDeviceChannel, IAppRegistration
    {
        private const string BaseUrlKey = "BaseUrl";
        private const string ServerNameKey = "SrvName";
        public const string TAG = "HttpChannel";
        public static readonly string CyritroUrl;

        static HttpChannel() 
        {
            CyritroUrl = string.Format("http://{0}:8080/api", "10.0.2.2");
        }

        /// <summary>
        /// Reads the base URL from the Http config sector with a built-in default. It takes the
        /// network connectivity state that IsAlive reports, and registers this object as the
        /// IAppRegistration service.
        /// </summary>
        public HttpChannel(Cyritro.RunTime.CyritroBaseEngine engine, Func<System.Net.Http.HttpMessageHandler> httpMessageHandleFactory)
            :base((int)KindOfSmdpDeviceChannel.Http)
        {
            this.httpMessageHandleFactory = httpMessageHandleFactory;
            this.engine = engine;
            this.config = RuntimeEnvironment.This.Config["Http"];
            this.messageGateway = ServiceContainer.GetService<IMessageGateway>();
            this.netConnectivityState = StateService.This.Find<BoolState>("net.connectivity");
            ServiceContainer.AddService<IAppRegistration>(this);
            this.baseUrl = config.GetValue(BaseUrlKey, "https://backend.example/onlineavl/qtr/api");
        }

        public override bool IsAlive
        {
            get { return this.netConnectivityState.Value; }
        }

	    public override string Name
		{
            get { return "Http"; }
		}

        public bool TestMode { get; set; }
        public HttpClient HttpClient 
        {
            get
            {
                // The client is built on first use from the injected handler factory. After
                // RenewChannel clears it, the next access builds a fresh client with a new
                // handler.
                if (httpClient == null)
                {
                    httpClient = new HttpClient(httpMessageHandleFactory());
                }
                return httpClient;
            }
        }

        private void RenewChannel()
        {
            if (httpClient != null)
            {
                httpClient.Dispose();
                httpClient = null;
            }
        }

        public string BaseUrl 
        {
            get{ return this.baseUrl; }
            set{
                // An unchanged value skips the config write. A new value is also stored under
                // BaseUrl in the Http config sector.
                if( this.baseUrl.Equals(value) )
                { return; }
                this.baseUrl = value;
                config.SetValue(BaseUrlKey, value);
            }
        }

		public override bool Send(SmdpOutMessage smdp)
		{
            string url;
            if(TestMode)
            {
                url =BaseUrl +  "/messages/postdata";
            }
            else
            {
                // Non-test URLs drop the last three characters, so a base ending in "/api" becomes
                // ".../post.smdp".
                url = BaseUrl.Substring(0, BaseUrl.Length - 3) +"post.smdp";
            }
            int count = 0;
            // count becomes 1 and then 2, and the loop repeats only while count is at most 1. That
            // gives at most two attempts, and both a non-success status and an exception lead to
            // the second.
            do
            {
                ++count;
                try
                {
                    var r = this.PostAsync(url, smdp.Packet).Result;
                    if (r.IsSuccessStatusCode)
                    {
                        // An acked message makes the engine fetch its SMDP queue. Any other
                        // message is answered with an "A" message built by Reverse from the sent
                        // one and given the same sequence, and then the engine is told the message
                        // went out.
                        if (smdp.IsAckedMessage)
                        {
                            engine.GetSmdpQueue( QueueFetchTriggers.AckedInboundMessage);
                        }
                        else 
                        {
                            var rsp = SmdpExtension.Create("A");
                            rsp.Reverse(smdp);
                            rsp.Sequence = smdp.Sequence;
                            rsp.Send();
                            engine.AfterSmdpSentOut(smdp);
                        }
                        return true;
                    }
                    Logger.Warn(TAG, "Failed to send message: " + r.StatusCode);
                }
                catch (Exception ex)
                {
                    Evteza.Diagnostics.Logger.Error(this, ex);
                    // Dropping the client makes the retry, and later calls, use a newly created
                    // HttpClient.
                    this.RenewChannel();
                }
            }while(count <=1 );//resend the packet once
			return false;
		}

        public byte [] GetSmdps(string avlId)
        {
            string url;
            if(TestMode)
            {
                url =BaseUrl +  string.Format("/messages/pollsmdps?avlId={0}", avlId);
            }
            else
            {
                // Uses the same trimming as Send, so ".../api" becomes ".../get.smdp?A=" followed
                // by the AVL id.
                url =BaseUrl.Substring(0, BaseUrl.Length - 3) +  "get.smdp?A="+avlId;
            }
            try
            {
                var r = HttpClient.GetAsync(url).Result;
                if (r.IsSuccessStatusCode)
                {
                    return r.Content.ReadAsByteArrayAsync().Result;
                }
            }
            catch (Exception ex)
            {
                Evteza.Diagnostics.Logger.Error(this, ex);
            }
            // null covers both a non-success status and an exception.
            return null;
        }

        public async Task<HttpResponseMessage> PostAsync(string url, byte[] data)
        {
            var content = new ByteArrayContent(data);
            return await HttpClient.PostAsync(url, content);
        }

        public LoginResponse UpdateAppToken(string avlId, string pin, string appToken)
        {
            string url;
            url = BaseUrl+
                string.Format("/account/login?avlID={0}&pin={1}&regID={2}",avlId,pin,appToken);
            // Returns null through Get when the request throws or the reply is not a success.
            return this.Get<LoginResponse> ( url);
        }

        /// <summary>
        /// Register the new device
        /// </summary>
        public RegResponse Register(string appRegId, string pin, string avlId)
        {
            string url;
            // The appRegId argument fills the avlId query field and avlId fills realAvlId. All
            // values are inserted into the query as given.
            url = BaseUrl + 
                string.Format("/account/register?avlId={0}&pin={1}&realAvlId={2}",appRegId, pin, avlId);
            return this.Get<RegResponse> (url);
        }

        public T Get<T> (string url) where T: class
        {
            try
            {
                var r = this.HttpClient.GetAsync(url).Result;
                if (r.IsSuccessStatusCode)
                {
                    // The body is deserialized with Json.NET into T. A failed status or any
                    // exception, including bad JSON, yields null.
                    return JsonConvert.DeserializeObject<T>( r.Content.ReadAsStringAsync().Result);
                }
            }
            catch (Exception ex)
            {
                Evteza.Diagnostics.Logger.Error(this, ex);
            }
            return null;
        }

        private readonly IMessageGateway messageGateway;
        private readonly IniSector config;
        private readonly BoolState netConnectivityState;

        private readonly RunTime.CyritroBaseEngine engine;
        private System.Net.Http.HttpClient httpClient;
        private string baseUrl;
        private readonly Func<System.Net.Http.HttpMessageHandler> httpMessageHandleFactory;
    }
}
