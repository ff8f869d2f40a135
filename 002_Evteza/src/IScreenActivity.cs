namespace Evteza
{
    /// <summary>
    /// A screen of the app, such as a form editor.
    /// </summary>
    public interface IScreenActivity
    {
    }
}
