/*
 * Contract for an object that sends position statistics on demand.
 */
namespace Costs.Presentation
{
    public interface ISenderПозицииStatistics
    {
        void SendStatistics();
    }
}
