/*
 * Names view ids, mostly taken from ViewConst, one from MenuKey and two fixed numbers.
 */
using Cyritro.Views;

namespace Cyritro.Defines
{
    public enum ViewDefines
    {
        Home = ViewConst.Home,
        TermsAndConditions = ViewConst.TermsAndConditions,
        VehicleInspect = ViewConst.Inspection,
        TrainingVideo = MenuKey.TVP,
        Vehicle = 15,
        Qualcomm = 16
    }
}
