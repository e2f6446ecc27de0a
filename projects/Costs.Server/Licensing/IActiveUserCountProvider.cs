/*
 * Reports the current number of active users as an int.
 */
namespace Costs.Server.Licensing
{
    public interface IActiveUserCountProvider
    {
        int GetActiveUserCount();
    }
}
