/*
 * Declares an internal retry check that takes a delay and returns a bool, plus Reset.
 */
namespace Cyritro.Service.Retry
{
    interface IRetry
    {
        bool Test(int delay);
        void Reset();
    }
}
