/*
 * Names four inspection stages, numbered 0 to 3 in order.
 */
namespace Cyritro.Service.VIS
{
    public enum InspectionStage
    {
        Begin = 0,
        ResultPage = 1,
        Waiting = 2,
        End = 3
    }
}
