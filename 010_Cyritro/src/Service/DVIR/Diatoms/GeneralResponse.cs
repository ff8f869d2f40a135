/*
 * Models a service reply as a result code and a message, bound to the JSON keys "cod" and "msg".
 */
using Newtonsoft.Json;

namespace Cyritro.Service.DVIR.Diatoms
{
    public class GeneralResponse
    {
        [JsonProperty (PropertyName = "cod")]
        public ResponseCodeType ResponseCode { get; set; }

        [JsonProperty (PropertyName = "msg")]
        public string Message { get; set; }

        public enum ResponseCodeType
        {
            /// <summary>
            /// None is the enum's zero value, so a reply with no "cod" deserializes to None rather
            /// than to Success or Failure.
            /// </summary>
            None = 0,
            Success = 1,
            Failure = 2
        }
    }
}
