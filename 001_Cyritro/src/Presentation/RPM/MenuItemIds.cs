/*
 * Maps the RPM menu button to its MenuKey value.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.RPM
{
    public enum MenuItemIds
    {
        RpmMenuButton = MenuKey.RPM
    }
}
