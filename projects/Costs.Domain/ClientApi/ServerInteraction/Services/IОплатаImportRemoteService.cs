/*
 * Declares a remote service that lists КонтрактDto items and saves a ДокументОбОплатеDto list
 * under ОплатаDtoUniqueKeySettings, returning SaveActionResult values.
 */
using Costs.Domain.Services.Interfaces.ИмпортОплат;
using System.Collections.Generic;
using Costs.Tools.Core.ИмпортОплат;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IОплатаImportRemoteService
    {
        IList<КонтрактDto> GetКонтрактDtoList();

        IList<SaveActionResult> Save(IList<ДокументОбОплатеDto> list, ОплатаDtoUniqueKeySettings оплатаDtoUniqueKeySettings);
    }
}
