/*
 * Pairs a decree checker with the position it runs in.
 */
using Costs.Decree.Постановления;

namespace Costs.Decree.Models
{
    public class OrderedDecree
    {
        public int Order { get; set; }
        public IПостановлениеChecker DecreeChecker { get; set; }
    }
}
