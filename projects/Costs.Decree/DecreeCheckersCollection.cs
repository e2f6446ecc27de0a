/*
 * Builds a fixed set of decree checker objects, each paired with an Order number, and exposes them
 * through one list for users of IDecreeCheckersCollection. A field initializer builds the list
 * once per collection instance, so each new collection gets its own list and its own new checker
 * objects. Nothing here sorts the entries or reads Order; they are simply written in ascending
 * Order.
 */
using System.Collections.Generic;
using Costs.Decree.Models;

namespace Costs.Decree
{
	public class DecreeCheckersCollection : IDecreeCheckersCollection
	{
		/// <summary>
		/// There is no setter, but the List itself is mutable, so callers can still add, remove or
		/// reorder checkers on this instance. Order values are unique and ascending here but not
		/// contiguous (1, 3, 4, 17, 21, 24, ...), so Order cannot serve as a list index, and a new
		/// entry needs an Order value not already used.
		/// </summary>
		public List<OrderedDecree> Items { get; } = new List<OrderedDecree>
		{
			new OrderedDecree{Order = 1, DecreeChecker = new Постановления.Постановление471.Постановление471()},
			new OrderedDecree{Order = 3, DecreeChecker = new Постановления.Постановления3500.Постановление3500ОрганизацииИнвалидов()},
			new OrderedDecree{Order = 4, DecreeChecker = new Постановления.Постановления3500.Постановление3500УИС()},
			new OrderedDecree{Order = 17, DecreeChecker = new Постановления.Распоряжение21рЗапретАвансовыхПлатежей()},
			new OrderedDecree{Order = 21, DecreeChecker = new Постановления.Постановление1292ОВнесенииИзмененийВПереченьТРУ()},
			new OrderedDecree { Order = 24, DecreeChecker = new Постановления.Постановление1221.Постановление1221ОбЭнергетическойЭффективности()},
			new OrderedDecree { Order = 25, DecreeChecker = new Постановления.Постановление1222.Постановление1222ОбУстановленииКлассовЭнергетическойЭффективности()},
			new OrderedDecree{Order = 34, DecreeChecker = new Постановления.Постановление2571ДопТребования()},
			new OrderedDecree{Order = 35, DecreeChecker = new Постановления.Постановление616эл.Постановление616эл()},
			new OrderedDecree{Order = 36, DecreeChecker = new Постановления.Постановление8_24.Постановление8_24()},
			new OrderedDecree{Order = 37, DecreeChecker = new Постановления.Постановление927()},
			new OrderedDecree{Order=38, DecreeChecker = new Постановления.Постановление1224.Постановление1224() },
			new OrderedDecree{Order=39, DecreeChecker = new Постановления.Постановление2411.Постановление2411() },
			new OrderedDecree{Order=40, DecreeChecker = new Постановления.Постановление688.Постановление688п1р1() },
			new OrderedDecree{Order=41, DecreeChecker = new Постановления.Постановление688.Постановление688п1р2() },
			new OrderedDecree{Order=42, DecreeChecker = new Постановления.Постановление10() },
			new OrderedDecree{Order=43, DecreeChecker = new Постановления.Постановление1110.Постановление1110ОПрослеживаемостиТоваров() },
			new OrderedDecree{Order=44, DecreeChecker = new Постановления.Постановление1165.Постановление1165() },
			new OrderedDecree{Order=45, DecreeChecker = new Постановления.Постановление1371.Постановление1371() },
			new OrderedDecree{Order=46, DecreeChecker = new Постановления.Постановление1042() },
			new OrderedDecree{Order=47, DecreeChecker = new Постановления.Постановление40р.Постановление40р() },
			new OrderedDecree{Order=48, DecreeChecker = new Постановления.Implementations.Постановление744р.Постановление744р() },
			new OrderedDecree{Order=49, DecreeChecker = new Постановления.Постановление792.Постановление792р() }
		};

		/// <summary>
		/// The property initializer runs before this empty body, so Items is already filled when
		/// construction finishes.
		/// </summary>
		public DecreeCheckersCollection()
		{
		}
	}
}
