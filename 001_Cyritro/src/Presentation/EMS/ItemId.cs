/*
 * Exposes the EMS menu key from MenuKey under a local name.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.EMS
{
    public static class ItemId
    {
        public const int Ems = MenuKey.EMS;
    }
}
