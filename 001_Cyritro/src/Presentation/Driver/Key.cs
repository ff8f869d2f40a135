namespace Cyritro.Presentation.Driver
{
    /// <summary>
    /// Rows of the work time grid.
    /// </summary>
    public enum Key
    {
        LoginTimeKey,
        TodayTimeKey,
        WorkTimeKey,
        RestTimeKey
    }
}
