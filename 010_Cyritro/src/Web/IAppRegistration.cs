/*
 * Declares app registration and app-token update calls, each taking a PIN and an avlId.
 */
using Cyritro.Data;

namespace Cyritro.Web
{
    public interface IAppRegistration
    {
        LoginResponse UpdateAppToken(string avlId, string pin, string appToken);
        RegResponse Register(string appRegId, string pin, string avlId);
    }
}
