using System.Collections;
using System.Collections.Generic;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники;

#nullable enable

/// <summary>
/// The GetИерархия list runs from the top level down to the code itself.
/// </summary>
public interface IСправочникLookupService<T> where T : IЭлементСправочника
{
    /// <summary>
    /// Проверка наличия кода в справочнике.
    /// </summary>
    bool Contains(string код);

    /// <summary>
    /// Returns every element of the dictionary.
    /// </summary>
    IEnumerable<T> GetList();

    /// <summary>
    /// Сверху вниз.
    /// </summary>
    List<string> GetИерархия(string код);

    /// <summary>
    /// Получение элемента справочника по его коду.
    /// </summary>
    T? GetЭлемент(string код);

    /// <summary>
    /// Проверяет наличие пары "код" - "коды родителей"
    /// </summary>
    bool ИерархияContains(string код1, string код2);
}
