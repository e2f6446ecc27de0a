/*
 * Ties each field of a ЛекарственныйПрепарат4Контракт to a member of the supplied view through the
 * Bind method inherited from UIMapper. All of the wiring happens once, in the constructor, and the
 * class keeps no other state or logic of its own.
 */
namespace Costs.Presentation.Forms.Закупки.Лп
{
    using Costs.Domain.ЛекарственныеПрепараты;

    using Mirivex.Presentation.Mapping;
    using Mirivex.UICommon;

    public class ЛекарственныйПрепарат4КонтрактUIMapper : UIMapper<ЛекарственныйПрепарат4Контракт>
    {
        /// <summary>
        /// Every Bind call reads a member of view at once, so a null view fails at the first call
        /// with a NullReferenceException.
        /// </summary>
        public ЛекарственныйПрепарат4КонтрактUIMapper(IЛекарственныйПрепарат4КонтрактMappingView view)
        {
            this.Bind(x => x.ВнешнийКодМНН, view.ВнешнийКодМНН);
            this.Bind(x => x.ВнешнийКодТН, view.ВнешнийКодТН);
            // Each call sets its own pair, and names need not match: here НаименованиеМНН goes to
            // view.МНН, as СтранаПроизводителя later goes to view.Страна.
            this.Bind(x => x.НаименованиеМНН, view.МНН);
            this.Bind(x => x.КодМНН, view.КодМНН);
            this.Bind(x => x.ЯвляетсяЖНВЛП, view.IsЖНВЛП);            
            this.Bind(x => x.ТорговоеНаименование, view.ТорговоеНаименование);
            this.Bind(x => x.КодТН, view.КодТН);
            this.Bind(x => x.ЛекарственнаяФорма, view.ЛекарственнаяФорма);
            this.Bind(x => x.ЕдиницаИзмеренияДозировкиКодОКЕИ, view.ЕдиницаИзмеренияДозировкиКодОКЕИ);
            this.Bind(x => x.ЗначениеДозировки, view.ЗначениеДозировки);
            this.Bind(x => x.НомерРегУдостоверения, view.НомерРегУдостоверения);
            this.Bind(x => x.ВладелецРегУдостоверения, view.ВладелецРегУдостоверения);
            this.Bind(x => x.Производитель, view.Производитель);
            this.Bind(x => x.СтранаПроизводителя, view.Страна);
            this.Bind(x => x.НазваниеУпаковки, view.ПервичнаяУпаповка);
            this.Bind(x => x.КолвоУпаковкиПервичное, view.КолвоВПервичнойУпаковке);
            this.Bind(x => x.КолвоУпаковкиВторичное, view.КолвоВоВторичнойУпаковке);
            this.Bind(x => x.SumaryPackagingQuantity, view.SumaryPackagingQuantity);
            this.Bind(x => x.ПолнаяФормаДозировки, view.ПолнаяФормаДозировки);
            this.Bind(x => x.КомплектностьУпаковки, view.КомплектностьУпаковки);
            this.Bind(x => x.ПричинаИзмененияCode, view.ПричинаИзмененияCode);
        }
    }

}
