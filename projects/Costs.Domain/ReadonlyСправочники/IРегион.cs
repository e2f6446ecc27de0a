/*
 * A region reference item with read-only code and name strings.
 */
namespace Costs.Domain.ReadonlyСправочники
{
    public interface IРегион
    {
        string КодРегиона { get; }
        string Название { get; }
    }
}
