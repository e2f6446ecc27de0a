/*
 * Exposes the fields of a ЛекарственныйПрепарат as typed data sources: mostly strings for codes,
 * names and registration data, plus ЕдиницаИзмерения and Страна references, numeric dosage and
 * packaging quantities, and the bool IsЖНВЛП.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IЛекарственныйПрепаратMappingView
    {
        IDataSource<string> ВнешнийКодМНН { get; }
        IDataSource<string> ВнешнийКодТН { get; }
        IDataSource<string> МНН { get; }
        IDataSource<string> КодМНН { get; }
        IDataSource<bool> IsЖНВЛП { get; }
        IDataSource<string> ТорговоеНаименование { get; }
        IDataSource<string> КодТН { get; }
        IDataSource<string> ЛекарственнаяФорма { get; }
        IDataSource<Domain.ReadonlyСправочники.ЕдиницаИзмерения> ЕдиницаИзмеренияДозировки { get; }
        IDataSource<decimal> ЗначениеДозировки { get; }
        IDataSource<string> НомерРегУдостоверения { get; }
        IDataSource<string> ВладелецРегУдостоверения { get; }
        IDataSource<string> Производитель { get; }
        IDataSource<string> ПолнаяФормаДозировки { get; }
        IDataSource<Domain.Страна> Страна { get; }
        IDataSource<string> ПервичнаяУпаповка { get; }
        /// <summary>
        /// КолвоВПервичнойУпаковке is a decimal while КолвоВоВторичнойУпаковке is an int, so only
        /// the first admits fractional values; both are non-nullable.
        /// </summary>
        IDataSource<decimal> КолвоВПервичнойУпаковке { get; }
        IDataSource<int> КолвоВоВторичнойУпаковке { get; }
        IDataSource<decimal?> SumaryPackagingQuantity { get; }
        IDataSource<string> КомплектностьУпаковки { get; }
        IDataSource<string> ПричинаИзмененияCode { get; }
        /// <summary>
        /// Количество and КоэффициентКратности are nullable, unlike ЗначениеДозировки, so they can
        /// be left unset.
        /// </summary>
        IDataSource<decimal?> Количество { get; }
        IDataSource<decimal?> КоэффициентКратности { get; }
    }
}
