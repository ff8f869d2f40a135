namespace Cyritro.Presentation
{
    /// <summary>
    /// Plugin names, taken from the member name.
    /// </summary>
    public enum CyritroPluginKind
    {
        DriverFeedback
    }
}
