/*
 * Declares fetching contract DTOs and saving a list of payment document DTOs under the given
 * unique-key settings. Save returns a never-null SaveActionResult list, and both of its arguments
 * must be non-null.
 */
using System.Collections.Generic;
using Costs.Domain.Services.Interfaces.ИмпортОплат;
using Costs.Tools.Core.ИмпортОплат;
using JetBrains.Annotations;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public interface IОплатаImportRemoteService
	{
		[ItemNotNull, NotNull]
		IList<КонтрактDto> GetКонтрактDtoList();

		[ItemNotNull, NotNull]
		IList<SaveActionResult> Save([NotNull]IList<ДокументОбОплатеDto> list, [NotNull]ОплатаDtoUniqueKeySettings оплатаDtoUniqueKeySettings);
	}
}
