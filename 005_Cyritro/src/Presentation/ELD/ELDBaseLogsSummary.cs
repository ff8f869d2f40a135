/*
 * Declares an internal class with no state and only an empty public constructor.
 */
namespace Cyritro.Presentation.ELD
{
    class ELDBaseLogsSummary
    {
        public ELDBaseLogsSummary()
        {
        }
    }
}
