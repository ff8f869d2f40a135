/*
 * Lets a message list view expose its container and refresh its menu, its title with a selection
 * count, and its drawing.
 */
namespace Cyritro.Presentation.Messaging
{
    public interface IMessageListView
    {
        Service.Messaging.MessageContainer MessageContainer { get; }
        void UpdateMenu(bool cancel = false);
        void UpdateTitle(int selectedCount);
        void Redraw();
    }
}
