/*
 * Wraps a driver user value and raises StateChanged with the new value each time Value is
 * assigned, including the assignment made by the one-argument constructor.
 */
using Evteza;

namespace Cyritro.Service.ELD.Data
{
    public class DriverState : State<ELDDriverUser>
    {
        public event System.Action<ELDDriverUser> StateChanged;

        public DriverState()
        {
        }

        public DriverState(ELDDriverUser state)
        {
            Value = state;
        }

        public ELDDriverUser Value
        {
            get { return state; }
            set
            {
                state = value;

                // Null when no handler is attached; during construction nothing can have
                // subscribed yet, so the constructor's assignment notifies no one.
                if (StateChanged != null)
                    StateChanged(state);
            }
        }
    }
}
