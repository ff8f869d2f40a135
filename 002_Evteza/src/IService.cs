/*
 * Named service with Start, Stop and an integer Order value.
 */
namespace Evteza {

    public interface IService {
        string Name { get; }

        void Start();

        void Stop();

        int Order { get; }
    }
}
