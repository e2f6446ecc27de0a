using System.Collections.Generic;

namespace Costs.Decree.Dictionary.Interfaces
{
    /// <summary>
    /// Иерархический справочник, доступный по коду элемента.
    /// </summary>
    public interface IПростойСправочник
    {
        /// <summary>
        /// Проверка наличия кода в справочнике.
        /// </summary>
        bool Contains(string код);

        /// <summary>
        /// Все элементы справочника (по одному на код).
        /// </summary>
        List<IЭлементСправочника> GetList();

        /// <summary>
        /// Получение элемента справочника по его коду.
        /// </summary>
        IЭлементСправочника GetЭлемент(string код);

        /// <summary>
        /// Коды от корневого до самого кода (сверху вниз).
        /// </summary>
        List<string> GetИерархия(string код);

        /// <summary>
        /// Коды непосредственных потомков.
        /// </summary>
        List<string> GetChilds(string код);

        /// <summary>
        /// True when possibleParentCode is in the hierarchy of targetCode (the code itself included).
        /// </summary>
        bool IsChildOf(string targetCode, string possibleParentCode, bool raiseEx = false);
    }
}
