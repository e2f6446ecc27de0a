/*
 * Synchronously answers IsOkpd2Actual for a code string.
 */
namespace Costs.Decree.Interfaces
{
    public interface IOkpd2ServiceAdapter
    {
        bool IsOkpd2Actual(string code);
    }
}
