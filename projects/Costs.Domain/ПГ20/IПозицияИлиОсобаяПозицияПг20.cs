/*
 * Shared shape of a position or a special position: settable Икз and РеестровыйНомер strings.
 */
namespace Costs.Domain.ПГ20
{
    public interface IПозицияИлиОсобаяПозицияПг20
    {
        string Икз { get; set; }
        string РеестровыйНомер { get; set; }
    }
}
