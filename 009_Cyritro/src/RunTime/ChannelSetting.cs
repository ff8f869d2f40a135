/*
 * Holds the process-wide choice of device channel and applies it by configuring a UDP or HTTP
 * channel from the device channel manager and making it the selected channel. Setting
 * DevChannelKind to a new value runs ChangeDeviceChannel. That method configures and selects the
 * channel, then writes the kind back through the same property.
 */
using Cyritro.Web;
using Evteza;
using Evteza.Client;
using Evteza.Client.Hub;
using Evteza.Net;
using Evteza.Text;
using Evteza.Xml;
using System;

namespace Cyritro.RunTime
{
	public class ChannelSetting
	{
        private DevChannelKind devChannelKind;
        public static readonly ChannelSetting This;
        static ChannelSetting() 
        {
            This = new ChannelSetting();
        }

        public DevChannelKind DevChannelKind 
        { 
            get
            {
                return this.devChannelKind;
            }
            set
            {
                // Equal values return early, which keeps the setter and ChangeDeviceChannel from
                // calling each other without end.
                if (devChannelKind == value)
                { return; }

                this.devChannelKind = value; 
                ChangeDeviceChannel(value, true);
            }
        }

        private const string Beltetro3Url = "https://backend.example/onlineavl/qtr/api";

        private ChannelSetting()
        {
            this.devChannelKind = DevChannelKind.None;
        }

		public void ChangeDeviceChannel(DevChannelKind sid, bool available = true)
		{
            if(!available)
            {return;}

            var manager = ServiceContainer.GetService<IDeviceChannelManager>() ;
            var udp = manager[(int)KindOfSmdpDeviceChannel.Udp] as UdpMessageService;
            HttpChannel http = null;
            // A failing HTTP channel lookup is swallowed and leaves http null, so both HTTP cases
            // then change only the recorded kind.
            try
            {
                http = manager[(int)KindOfSmdpDeviceChannel.Http] as HttpChannel;
            }
            catch
            {
            }
			switch (sid)
			{
				case DevChannelKind.Beltetro3Udp:
                    if ( udp.SetEndPoint("10.113.76.26", 2001))
                    { 
				        manager.SelectedChannel= udp;                    
                    }
					break;
				case DevChannelKind.CyritroUdp:
					string remote;
					try
					{
						remote = AppSettings.This["Remote"];
					}
                    catch
                    {
                        remote = "10.113.130.106";
                    }

                    remote += ":2001";

                    // The Qube sector's IpAddr takes precedence over the Remote setting. Only the
                    // host before the first colon is kept, so "host:2001" gives "host", and the
                    // port passed on is 2001 in every case.
                    var ip = RuntimeEnvironment.This.Config["Qube"].GetValue("IpAddr", remote).Split(':')[0];
                    // The UDP channel is selected only when a host is present and SetEndPoint
                    // accepts it. Otherwise a warning is logged and the previous selection stays.
                    if(!string.IsNullOrEmpty(ip) && udp.SetEndPoint(ip, 2001))
                    { 
                        manager.SelectedChannel= udp;
                    }
                    else
                    { 
                        Evteza.Diagnostics.Logger.Warn(this, "No valid remote IP address");
                    }

					break;                
				case DevChannelKind.CyritroHttp:
                    if (http != null)
					{
                        http.BaseUrl = HttpChannel.CyritroUrl;
						http.TestMode = true;
                        manager.SelectedChannel = http;
					}
					break;
				case DevChannelKind.Beltetro3Http:
                    if (http != null)
					{
                        http.BaseUrl = Beltetro3Url;
						http.TestMode = false;
                        manager.SelectedChannel = http;
					}
					break;
                case DevChannelKind.Qube:
                    manager.SelectedChannel = manager[(int)KindOfSmdpDeviceChannel.Udp];
                    // Reading EnvMessage.This forces that type's static initialization; the value
                    // is discarded.
                    _ = EnvMessage.This;
                     break;

			}
            // When this method is called directly with a kind different from the current one, this
            // assignment runs the setter, which stores the kind and runs this method a second
            // time. The nested call's own assignment then meets an equal value and stops.
            this.DevChannelKind = sid;
		}
	}
}
