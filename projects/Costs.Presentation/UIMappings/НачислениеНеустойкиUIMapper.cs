/*
 * Binds a penalty accrual to its view. Amount, party, penalty type, reason code, name, substance
 * of violation and note are bound directly. The penalty document goes through an adapter instead.
 * Its two conversion lambdas turn null into null and otherwise build a new object in each
 * direction, copying name, number and date. Because of this, the view's document and the entity's
 * document are separate instances, and any field outside those three is not carried across.
 */
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    public class НачислениеНеустойкиUIMapper : UIMapper<global::Costs.Domain.Контракты.Исполнение.НачислениеНеустойки>
    {
        public НачислениеНеустойкиUIMapper(IНачислениеНеустойкиMappingView view)
        {
            Bind(x => x.Amount, view.Amount);
            Bind(x => x.СторонаКонтракта, view.СторонаКонтракта);
            Bind(x => x.ТипНеустойки, view.ТипНеустойки);
            Bind(x => x.PenaltyReasonCode, view.PenaltyReasonCode);
            // The view edits the document class of Costs.Domain.Контракты, the accrual holds the one of
            // Контракты.Исполнение (same fields); the adapter copies between them.
            Bind(x => x.ДокументОНеустойке, new Mirivex.UICommon.DataSourceAdapter<global::Costs.Domain.Контракты.ДокументОНеустойке, global::Costs.Domain.Контракты.Исполнение.ДокументОНеустойке>(
                view.ДокументОНеустойке,
                v => v == null ? null : new global::Costs.Domain.Контракты.Исполнение.ДокументОНеустойке { DocumentName = v.DocumentName, DocumentNum = v.DocumentNum, DocumentDate = v.DocumentDate },
                e => e == null ? null : new global::Costs.Domain.Контракты.ДокументОНеустойке { DocumentName = e.DocumentName, DocumentNum = e.DocumentNum, DocumentDate = e.DocumentDate }));
            Bind(x => x.Наименование, view.Наименование);
            Bind(x => x.СутьНарушения, view.СутьНарушения);
            Bind(x => x.Примечание, view.Примечание);
        }
    }
}
