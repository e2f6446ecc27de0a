/*
 * Extends a directory element with a list of supporting documents for contract changes.
 */
using System.Collections.Generic;

using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.СправочникиНСИ
{
	public interface IОснованиеИзмененияКонтракта : IЭлементСправочника
	{
		List<ДокументОснованиеИзмененияКонтракта> Документы { get; set; }
	}
}
