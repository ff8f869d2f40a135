/*
 * Exposes the messaging menu key from MenuKey under a local name.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.Messaging
{
    public static class MenuConfig
    {
        public const int Message = MenuKey.Messaging;
    }
}
