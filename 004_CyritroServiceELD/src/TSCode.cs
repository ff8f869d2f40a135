namespace Cyritro.Service.ELD
{
    /// <summary>
    /// A troubleshooting code and whether the condition it names is present.
    /// </summary>
    public class TSCode
    {
        public string Code { get; set; }

        public bool InErrorState { get; set; }
    }
}
