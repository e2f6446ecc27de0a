/*
 * Binds the fields of a procurement method record. These are its name, the Закон, ТипРазмещения,
 * ПодтипРазмещения and СлучайРазмещения references from the Standard_1_2 domain, four bool flags
 * and two string code sources.
 */
namespace Costs.Presentation.UIMappings
{
    public interface IСпособЗакупкиMappingView
    {
        Mirivex.UICommon.IDataSource<string> Наименование { get; }
        Mirivex.UICommon.IDataSource<Mirivex.Domain.Standard_1_2.Закон> Закон { get; }
        Mirivex.UICommon.IDataSource<Mirivex.Domain.Standard_1_2.ТипРазмещения> ТипРазмещения { get; }
        Mirivex.UICommon.IDataSource<Mirivex.Domain.Standard_1_2.ПодтипРазмещения> ПодтипРазмещения { get; }
        Mirivex.UICommon.IDataSource<Mirivex.Domain.Standard_1_2.СлучайРазмещения> СлучайРазмещения { get; }
        Mirivex.UICommon.IDataSource<bool> ВЭлектроннойФорме { get; }
        Mirivex.UICommon.IDataSource<bool> ПоСтатье111 { get; }
        Mirivex.UICommon.IDataSource<bool> Перманентный { get; }

        Mirivex.UICommon.IDataSource<bool> Актуальный { get; }

        /// <summary>
        /// Both code sources are plain strings, and nothing here parses them or links one to the
        /// other.
        /// </summary>
        Mirivex.UICommon.IDataSource<string> КодыВЕисЧерезЗапятую { get; }

        Mirivex.UICommon.IDataSource<string> ГлавныйКодВЕис { get; }
    }
}
