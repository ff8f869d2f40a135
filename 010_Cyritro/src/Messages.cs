/*
 * Plain data holders for message sets and login and registration responses; only the registration
 * response sets defaults.
 */
namespace Cyritro
{
    public class Message2
    {
        public string Smdp {get; set;}

        public Message2()
        {

        }
    }

    public class Messages2
    {
        public Message2[] Set { get; set; }
    }
    
    public class LoginResponse
    {
        public string Content { get; set; }
        
        public string Owner { get; set; }
    }
    
    public class RegResponse:LoginResponse
    {
        public RegistrationStates RegState { get; set; }

        public string Message { get; set; }
        
        public RegResponse()
        {
            // A fresh response starts with no registration state, owner "Unknown" and empty
            // content rather than nulls, so it can be read before any field is filled.
            RegState = RegistrationStates.None;
            Owner = "Unknown";
            Content = "";
        }
    }
}
