using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.ПЗ223;
using Costs.Domain.Закупки;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces;

/// <summary>
/// Server side contract for 223 purchase plans, both local ones and those published in ЕИС.
/// </summary>
public interface IPurchasePlan223Service : IEntityService<ПланЗакупок223>
{
    /// <summary>
    /// Метод возвращает идентификатор годового плана.
    /// </summary>
    /// <param name="year">Год</param>
    /// <param name="заказчик">Заказчик</param>
    /// <returns>Идентификатор годового плана</returns>
    int? GetId(int year, Заказчик заказчик);

    /// <summary>
    /// Метод возвращает планы закупок
    /// </summary>
    /// <returns>Список dto планов закупок</returns>
    List<PurchasePlan223DTO> GetAllDTOs();

    /// <summary>
    /// Метод возвращает идентификаторы планов закупок 223-Фз из ЕИС
    /// </summary>
    /// <param name="заказчик">Заказчик</param>
    /// <returns>Идентификаторы годовых планов закупок из ЕИС</returns>
    List<int?> GetIds(Заказчик заказчик);

    /// <summary>
    /// Метод возвращает опубликованый в ЕИС план-график закупок 223-ФЗ
    /// </summary>
    /// <param name="pgRegNum">Реестровый номер плана-графика 223 из ЕИС</param>
    /// <param name="год">Год</param>
    /// <param name="заказчик">Заказчик</param>
    /// <returns>ППЗ 223-ФЗ из ЕИС</returns>
    ПланЗакупок223 GetEISPurchasePlan223(string pgRegNum, int год, Заказчик заказчик);

    /// <summary>
    /// Метод возвращает опубликованые в ЕИС планы-графики с учётом версий
    /// </summary>
    /// <param name="заказчик">Заказчик, по полю "Номер в списке планов заказчика" в ЕИС</param>
    /// <returns>ПЗ 223 из ЕИС</returns>
    List<ПланЗакупок223> GetEISPurchasePlans223(Заказчик заказчик);
    /// <summary>
    /// Overload that also narrows the result by year.
    /// </summary>
    List<ПланЗакупок223> GetEISPurchasePlans223(int year, Заказчик заказчик);

    /// <summary>
    /// Метод возвращает доступные версии пз 223 из ЕИС
    /// </summary>
    List<PurchasePlan223RegNumAndVersion> GetEISPurchasePlan223Versions(Заказчик заказчик);
    /// <summary>
    /// Overload that also narrows the versions by year.
    /// </summary>
    List<PurchasePlan223RegNumAndVersion> GetEISPurchasePlan223Versions(int year, Заказчик заказчик);

    /// <summary>
    /// Метод возвращает версию пз 223 из ЕИС
    /// </summary>
    int? GetEISPurchasePlan223Version(string pgRegNum);
}
