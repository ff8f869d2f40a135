/*
 * Ties the login and working-time buttons to their MenuKey values.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.Driver
{
    public enum ButtonID
    {
        Login = MenuKey.Login,
        HOS = MenuKey.WorkingTime
    }
}
