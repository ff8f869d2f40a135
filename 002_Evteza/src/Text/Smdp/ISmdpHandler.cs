namespace Evteza.Text.Smdp
{
    /// <summary>
    /// Marks a class that takes incoming SMDP messages; the parsing itself goes through
    /// IMessageHandler&lt;SmdpMessage&gt;.
    /// </summary>
    public interface ISmdpHandler
    {
    }
}
