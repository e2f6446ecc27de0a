/*
 * Stands in for procurement planning data when a purchase is backed only by a contract and an
 * expected spending date. Most members return a fixed default: null, false, an empty collection,
 * or RUB. The rest derive from the optional contract; each of those checks for a null contract
 * first and falls back to an empty result or, for the publication date, to the expected spending
 * date. Both values come in through the constructor and no member changes them, so the object
 * answers the same way for its whole life.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Interfaces;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Costs.Licensing.Attributes;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain.Закупки
{
    public class MockПланированиеЗакупки : IПланированиеЗакупки, IПланированиеЗакупкиДляПостановлений
    {
        /// <summary>
        /// The only date known without a contract; it drives both the year filter in
        /// GetЗапланированоИсполнитьВГоду and the fallback publication date.
        /// </summary>
        private DateTime предполагаемаяДатаРасходованияСредств;

        /// <summary>
        /// May be null; every member that reads it tests for null first.
        /// </summary>
        private Контракт контракт;

        public MockПланированиеЗакупки(Контракт контракт, DateTime предполагаемаяДатаРасходованияСредств)
        {
            this.предполагаемаяДатаРасходованияСредств = предполагаемаяДатаРасходованияСредств;
            this.контракт = контракт;
        }

        /// <summary>
        /// Explicit implementation, so the view used for resolutions sees no specifications even
        /// when GetСпецификации returns the contract's list.
        /// </summary>
        IEnumerable<IСпецификацияДляПостановлений> IПланированиеЗакупкиДляПостановлений.Спецификации => Enumerable.Empty<IСпецификацияДляПостановлений>();

        public string GetСрокиИсполненияОднойСтрокой(string separator)
        {
            return string.Empty;
        }

        /// <summary>
        /// Treats the whole specification quantity as falling in the single year of the expected
        /// spending date. With that date in year Y and Количество 5, год Y gives 5 and any other
        /// year gives 0; a null quantity gives 0.
        /// </summary>
        public decimal GetЗапланированоИсполнитьВГоду(Спецификация спецификация, int год)
        {
            if (предполагаемаяДатаРасходованияСредств.Year != год)
                return 0;
            else
                return спецификация.Количество.GetValueOrDefault();
        }

        public DateTime? СрокИсполненияКонтракта => null;

        public Закупка ПовторноРазмещаемаяЗакупка => null;

        public string Название => null;

        /// <summary>
        /// With a contract, its conclusion date is used, and that may itself be null; without one,
        /// the expected spending date is used.
        /// </summary>
        public DateTime? ДатаПубликации => контракт == null ? предполагаемаяДатаРасходованияСредств : контракт.ДатаЗаключения;

        public ValidationResult Validate()
        {
            return new ValidationResult();
        }

        [Непроверяется("Используется для проверки плана график контрактов")]
        public virtual IEnumerable<string> ОКПДList =>
            контракт == null
                ? Enumerable.Empty<string>()
                : контракт.Спецификации.Where(x => !string.IsNullOrEmpty(x.ОКПД)).Select(x => x.ОКПД);

        /// <summary>
        /// The four private setters are not called anywhere in this class, so these stay at false,
        /// false, null and 0.
        /// </summary>
        public bool НевозможноОпределитьКоличество { get; private set; }

        public bool УказатьФормулуЦены { get; private set; }

        public string ФормулаЦены { get; private set; }

        public decimal ОриентировочнаяНМЦК { get; private set; }

        /// <summary>
        /// Builds a new list on each call, so callers can add or remove items without touching the
        /// contract's collection; the specification objects themselves are shared.
        /// </summary>
        public List<Спецификация> GetСпецификации()
        {
            if (контракт != null)

              return new List<Спецификация>(контракт.Спецификации);
            else
                return new List<Спецификация>();
        }

        public bool РазмещаетсяВЕдинойИнформационнойСистеме => true;

        public string ОКВЭД => null;
        [Непроверяется("Используется для проверки плана график контрактов")]
        public IEnumerable<string> ОКВЭДList => new List<string>();
        public bool ГосОборонЗаказ => false;

        public bool ДляНормальногоЖизнеобеспечения => false;

        public bool ВНацПроект => false;

        public bool ВозможностьИзменитьКоличество => false;

        public bool ВозможностьОдностороннегоОтказа => false;

        public bool ОбщественноеОбсуждениеОбязательно => false;

        public bool ЗакупкаИнновационнойИВысокотехнологическойПродукции => false;

        public СовместныеТорги СовместныеТорги => СовместныеТорги.Нет;

        public string НомерЗакупки => null;

        public string Примечание => null;

        public string ЗапретТРУст14Comment => null;

        public string ЗапретНаИностранныеТовары => null;

        public string ТребованияКПредметуКонтракта => null;

        public string НомерБюджетногоОбязательства => null;

        public DateTime? ДатаБюджетногоОбязательства => null;

        public string ОбоснованиеВнесенияИзменений => null;

        public Валюта ВалютаКонтракта => Валюта.RUB;

        /// <summary>
        /// Uses the contract's initial sum; with no contract it returns 0.1m rather than zero.
        /// </summary>
        public decimal CalculateНМЦК()
        {
            return (контракт != null) ? контракт.GetНачальнаяСуммаКонтракта() : 0.1m;
        }

        /// <summary>
        /// Does nothing, so the expected spending date, and with it the year checked by
        /// GetЗапланированоИсполнитьВГоду, stays as given to the constructor.
        /// </summary>
        public void ИзменитьГодНа(int год)
        {
        }

        public ОбеспечениеЗаявок ОбеспечениеЗаявок => null;

        public ОбеспечениеЗакупки ОбеспечениеИсполненияКонтракта => null;

        public ОбеспечениеЗакупки ОбеспечениеГарантии => null;

        public decimal? РазмерАванса => null;

        public Domain.ПГ.ЕдиницаИзмеренияРазмераАванса ЕдиницаИзмеренияРазмераАванса => Domain.ПГ.ЕдиницаИзмеренияРазмераАванса.Нет;

        public string ПорядокОплатыПоКонтракту => null;

        public string МестоПоставки => null;

        public string СрокиПоставки => null;

        public string УсловияФинансовогоОбеспечения => "";

        /// <summary>
        /// Each read builds a new instance, so changes made to the returned object are not kept.
        /// </summary>
        public ПреференцииИТребования ПреференцииИТребования => new ПреференцииИТребования();

        public Требования223 Требования223 => new Требования223();

        public string ПреференцииИТребованияДопИнфо => null;

        public IEnumerable<КБК> GetКБКList(bool all = false)
        {
            return new List<КБК>();
        }

        public IEnumerable<КатегорияРасходов> GetКатегорияРасходовList()
        {
            return контракт == null ? Enumerable.Empty<КатегорияРасходов>() : контракт.GetКатегорияРасходовList();
        }

        /// <summary>
        /// This method and GetПланыОплатыExplicitlySpecified both return the contract's explicitly
        /// set payment plans, or a new empty list when there is no contract.
        /// </summary>
        public List<Domain.ПланыОплат.ПланОплаты> GetПланыОплаты()
        {
            return контракт == null ? new List<Domain.ПланыОплат.ПланОплаты>() : контракт.GetПланыОплатыExplicit();
        }

        public IEnumerable<ИсточникФинансирования> GetИсточникФинансированияList()
        {
            // Takes the funding source of each explicit payment plan, skips nulls, and removes
            // duplicates using the sources' equality.
            return контракт == null
                ? Enumerable.Empty<ИсточникФинансирования>()
                : контракт.GetПланыОплатыExplicit().Select(x => x.ИсточникФинансирования).Where(x => x != null).Distinct();
        }

        public List<Domain.ПланыОплат.ПланОплаты> GetПланыОплатыExplicitlySpecified()
        {
            return контракт == null ? new List<Domain.ПланыОплат.ПланОплаты>() : контракт.GetПланыОплатыExplicit();
        }

        public ОрганизаторТоргов ОрганизаторТоргов => null;

        /// <summary>
        /// Likewise builds a new empty list on each read, so items added to it are lost.
        /// </summary>
        public System.Collections.Generic.ICollection<Domain.НпаПоСтатье14.НпаПоСтатье14ДляИзвещения> НпаПоСтатье14 => new List<Domain.НпаПоСтатье14.НпаПоСтатье14ДляИзвещения>();

        public КонкурснаяДокументация КонкурснаяДокументация => null;
    }
}
