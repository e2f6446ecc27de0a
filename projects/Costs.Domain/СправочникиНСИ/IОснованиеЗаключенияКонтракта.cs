/*
 * Extends a directory element with an article clause and a list of supporting documents.
 */
using System.Collections.Generic;

using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.СправочникиНСИ
{
	public interface IОснованиеЗаключенияКонтракта : IЭлементСправочника
	{
		string ПунктСтатьи { get; set; }

		List<ДокументОснованиеЗаключенияКонтрактаЕП> Документы { get; set; }
	}
}
