/*
 * Declares the client contract for ПланЗакупок223. It inherits generic entity and dictionary
 * access from IEntityService and IEntityDictionaryService. It adds lookups of ids, DTO lists, and
 * EIS plans and versions, selected by year and Заказчик or by pgRegNum.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПЗ223;
using System.Collections.Generic;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces
{
    /// <summary>
    /// Сервис для работы с ПЗ223.
    /// </summary>
    public interface IPurchasePlan223Service : IEntityService<ПланЗакупок223>, IEntityDictionaryService<ПланЗакупок223>
    {
        /// <summary>
        /// The id is nullable, so callers must handle null.
        /// </summary>
        int? GetId( int year, Domain.Заказчик заказчик );

        List<PurchasePlan223DTO> GetAllDTOs();

        /// <summary>
        /// Returns nullable ids for one Заказчик, so the list may contain null entries.
        /// </summary>
        List<int?> GetIds( Domain.Заказчик заказчик);

        ПланЗакупок223 GetEISPurchasePlan223(string pgRegNum,  int год, Domain.Заказчик заказчик);

        List<ПланЗакупок223> GetEISPurchasePlans223(Domain.Заказчик заказчик);

        List<ПланЗакупок223> GetEISPurchasePlans223(int year, Domain.Заказчик заказчик);

        List<PurchasePlan223RegNumAndVersion> GetEISPurchasePlan223Versions(Domain.Заказчик заказчик);

        List<PurchasePlan223RegNumAndVersion> GetEISPurchasePlan223Versions(int year, Domain.Заказчик заказчик);

        int? GetEISPurchasePlan223Version(string pgRegNum);
    }
}
