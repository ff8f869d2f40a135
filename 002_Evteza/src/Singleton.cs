namespace Evteza
{
    /// <summary>
    /// Holds the one instance of T the program registers; null until it is set.
    /// </summary>
    public static class Singleton<T> where T : class
    {
        public static T This { get; set; }
    }
}
