/*
 * Contract for a popup message that is identified by an integer key and whose permission to close
 * can be set and reset.
 */
namespace Cyritro.MNav.CEM
{
    public interface ICemPopupMsg
    {
        void SetOkToClose();
        void ResetOkToClose();
        int Key { get;}
    }
}
