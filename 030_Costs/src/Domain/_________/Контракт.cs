using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты
{
	/// <summary>
	/// Контракт (договор), заключенный по закупке. Written from its callers and the КонтрактMap mapping.
	/// </summary>
	public partial class Контракт : VersionedEntityImpl, IAggregateRoot
	{
	}
}
