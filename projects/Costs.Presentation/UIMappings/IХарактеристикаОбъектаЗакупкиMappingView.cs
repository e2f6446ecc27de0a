namespace Costs.Presentation.UIMappings
{
    /// <summary>
    /// Binding contract for a purchase-object characteristic and its quantitative or qualitative
    /// values.
    /// </summary>
    public interface IХарактеристикаОбъектаЗакупкиMappingView
    {
        /// <summary>
        /// Код
        /// </summary>
        Mirivex.UICommon.IDataSource<string> Code { get; }

        /// <summary>
        /// Наименование
        /// </summary>
        Mirivex.UICommon.IDataSource<string> Наименование { get; }

        /// <summary>
        /// Наименование как на FTP
        /// </summary>
        Mirivex.UICommon.IDataSource<string> НаименованиеКакНаFtp { get; }

        /// <summary>
        /// Тип
        /// </summary>
        Mirivex.UICommon.IDataSource<Domain.ТипХарактеристикиКачественнаяКоличественная> Тип { get; }

        /// <summary>
        /// Вид (Вид изменения типа характеристики)
        /// </summary>
        Mirivex.UICommon.IDataSource<Domain.ВидИзмененияХарактеристики?> Вид { get; }

        /// <summary>
        /// Инструкция
        /// </summary>
        Mirivex.UICommon.IDataSource<Domain.Характеристики.ИнструкцияХарактеристики?> Инструкция { get; }

        /// <summary>
        /// Количественные
        /// </summary>
        Mirivex.UICommon.IDataSource<System.Collections.Generic.ICollection<Domain.Характеристики.ЗначениеКоличественнойХарактеристикиЗакупки>> КоличественныеЗначения { get; }

        /// <summary>
        /// Качественные
        /// </summary>
        Mirivex.UICommon.IDataSource<System.Collections.Generic.ICollection<Domain.Характеристики.ЗначениеКачественнойХарактеристикиЗакупки>> КачественныеЗначения { get; }
    }
}
