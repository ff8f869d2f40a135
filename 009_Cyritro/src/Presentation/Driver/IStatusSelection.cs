/*
 * Describes a status choice with a Pin, a view state kind and an auto-logoff attempt that reports
 * success as a bool.
 */
namespace Cyritro.Presentation.Driver
{
    public interface IStatusSelection
    {
        string Pin { get; }
        StatusViewState Kind { get; }

        bool TryAutoLogoff();
    }
}
