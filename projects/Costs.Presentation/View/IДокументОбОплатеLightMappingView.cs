/*
 * Binds a payment document's fields in three groups. The first is the paid amount and НДС. The
 * second is the document fields: name, the ПоставкаИсполнениеPair being paid for, and a note. The
 * third is the funding fields КБК, Статья, ИсточникФинансирования and Подразделение.
 */
using Costs.Domain;
using Costs.Presentation.View.ВводИсполнения.Альтернативный;
using Costs.Presentation.View.ВводИсполненияLight;

namespace Costs.Presentation.View
{
    public interface IДокументОбОплатеLightMappingView
    {
        /// <summary>
        /// ФактическиОплачено is a non-nullable decimal, so it always holds a number and can never
        /// be null.
        /// </summary>
        Mirivex.UICommon.IDataSource<decimal> ФактическиОплачено { get; } // он же из Документа
        Mirivex.UICommon.IDataSource<Domain.Контракты.НДС> НДС { get; }

        #region Поля Документа

        Mirivex.UICommon.IDataSource<string> НазваниеДокумента { get; }
        Mirivex.UICommon.IDataSource<ПоставкаИсполнениеPair> ОплатаЗаПоставку { get; }
        Mirivex.UICommon.IDataSource<string> Примечание { get; }

        #endregion Поля Документа

        #region Поля ИсточникаФинансирования

        Mirivex.UICommon.IDataSource<КБК> КБК { get; }
        Mirivex.UICommon.IDataSource<Статья> Статья { get; }
        Mirivex.UICommon.IDataSource<ИсточникФинансирования> ИсточникФинансирования { get; }
        Mirivex.UICommon.IDataSource<Domain.Справочники.Подразделение> Подразделение { get; }

        #endregion Поля ИсточникаФинансирования
    }
}
