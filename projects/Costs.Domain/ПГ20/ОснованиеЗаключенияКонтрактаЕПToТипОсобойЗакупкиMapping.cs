/*
 * Translates in both directions between sole-supplier contract bases and special purchase types,
 * using one fixed table and its inverse.
 */
using System.Collections.Generic;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ПГ20
{



public static class ОснованиеЗаключенияКонтрактаЕПToТипОсобойЗакупкиMapping
{
    /// <summary>
    /// Only these seven bases have a type. Any other base maps to null.
    /// </summary>
    static readonly IDictionary<ОснованиеЗаключенияКонтрактаЕП, ТипОсобойЗакупки> Mapping = new Dictionary<ОснованиеЗаключенияКонтрактаЕП, ТипОсобойЗакупки>
    {
        {ОснованиеЗаключенияКонтрактаЕП.ЗакупкиДо600, ТипОсобойЗакупки.ЗакупкиДо600},
        {ОснованиеЗаключенияКонтрактаЕП.ЗакупкиУчрежденийКультурыДо600, ТипОсобойЗакупки.ЗакупкиУчрежденийКультурыДо600},
        {ОснованиеЗаключенияКонтрактаЕП.Пункт23ч1ст93, ТипОсобойЗакупки.УслугиПоСодержаниюПомещений},
        {ОснованиеЗаключенияКонтрактаЕП.Пункт32ч1ст93, ТипОсобойЗакупки.СлужебнаяКомандировка},
        {ОснованиеЗаключенияКонтрактаЕП.Пункт39ч1ст93, ТипОсобойЗакупки.УслугиПреподавателяИЭкскурсовода},
        {ОснованиеЗаключенияКонтрактаЕП.Пункт49ч1ст93, ТипОсобойЗакупки.ОбработкаСтатистическихДанных},
        {ОснованиеЗаключенияКонтрактаЕП.Пункт51ч1ст93, ТипОсобойЗакупки.ДоступКСпециализированнымБазамДанных}
    };

    static readonly IDictionary<ТипОсобойЗакупки, ОснованиеЗаключенияКонтрактаЕП> BackMapping = new Dictionary<ТипОсобойЗакупки, ОснованиеЗаключенияКонтрактаЕП>();
    
    /// <summary>
    /// Builds the inverse table from Mapping. Values in Mapping must stay distinct, because Add
    /// throws on a duplicate key and that would make the class fail to initialize.
    /// </summary>
    static ОснованиеЗаключенияКонтрактаЕПToТипОсобойЗакупкиMapping()
    {
        foreach (var pair in Mapping)
            BackMapping.Add(pair.Value, pair.Key);
    }
    
    /// <summary>
    /// Returns null instead of throwing when the basis has no entry in the table.
    /// </summary>
    public static ТипОсобойЗакупки? Get(ОснованиеЗаключенияКонтрактаЕП основание)
    {
        return Mapping.ContainsKey(основание) ? Mapping[основание] : (ТипОсобойЗакупки?) null;
    }
    /// <summary>
    /// Returns null for types that do not appear as values in Mapping.
    /// </summary>
    public static ОснованиеЗаключенияКонтрактаЕП? Get(ТипОсобойЗакупки тип)
    {
        return BackMapping.ContainsKey(тип) ? BackMapping[тип] : (ОснованиеЗаключенияКонтрактаЕП?) null;
    }
}
}
