using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Изменения;
using Costs.Domain.Контракты;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Data for sending a 44-FZ notice, its change or the contract information to EIS: the
    /// purchase, what the user chose for this sending, and the values the generators take from the
    /// purchase, the plan and the customer at the moment the sending is made.
    /// </summary>
    public class ОтправкаЗакупкиInfo
    {
        public enum МестоПоставкиКак
        {
            Неизвестно,
            Октмо,
            Кладр,
            ГАР
        }

        public Закупка Закупка { get; set; }
        public int CurrentYear { get; }
        public bool НуженНомерТиповогоКонтракта { get; }

        public bool SendingChanges { get; set; }
        public long? IDВерсииНеПрошедшейКонтроль { get; set; }
        public bool ВерсияНеПрошедшаяКонтроль { get; set; }
        public bool? СвязаннаяПозицияПпгIsConstructionWorks { get; set; }
        public ИзменениеВИзвещении Изменение { get; set; }
        public List<ПрикрепленныйФайлВЗакупке> ПрикрепленныеФайлы { get; set; } = new List<ПрикрепленныйФайлВЗакупке>();
        public List<СоответствиеСпецификацийКонтрактаИИзвещения> СоответствиеСпецификаций { get; set; } = new List<СоответствиеСпецификацийКонтрактаИИзвещения>();

        public bool IsOneSideRejectionSt95Enabled { get; set; } = true;
        public bool UseCounterparty160Name { get; set; } = true;
        public bool ВыводитьТорговоеНаименованиеЛекарства { get; set; } = true;
        public bool? TargetArticleChanged { get; set; }
        public МестоПоставкиКак КонтрактМестоПоставкиКак { get; set; }

        public ОтправкаЗакупкиInfo(Закупка закупка, Func<Закупка, bool> нуженНомерТиповогоКонтракта, int currentYear)
        {
            Закупка = закупка;
            CurrentYear = currentYear;
            НуженНомерТиповогоКонтракта = нуженНомерТиповогоКонтракта(закупка);
            TargetArticleChanged = закупка?.GetTargetArticleChanged();
            КонтрактМестоПоставкиКак = GetМестоПоставкиКак(закупка?.Контракт);
        }

        private ПланированиеЗакупки План => Закупка?.ExplicitSpecifiedПланированиеЗакупки;

        private Заказчик Заказчик => Закупка?.Заказчик;

        public decimal Нмцк => План?.CalculateНМЦК() ?? 0m;

        public bool НевозможноОпределитьКоличество => План?.НевозможноОпределитьКоличество ?? false;

        public bool? УказатьФормулуЦены => План?.УказатьФормулуЦены;

        public bool ОбъектыЗакупкиЛекарственныеПрепараты => План != null && План.Спецификации.Any() && План.ЗакупкаСЛекарствами();

        public bool РазмещаетУполномоченныйОрган => Заказчик != null && Заказчик.ResolveУполномоченныйОрган().Роль != РольОрганизации.Заказчик;

        public int? ЧасоваяЗонаMskЗаказчика => Заказчик?.ЧасоваяЗонаMsk;

        public bool? БюджетноеАвтономноеУнитарноеУчреждение => Заказчик?.БюджетноеАвтономноеУнитарное;

        public БюджетЗаказчика ЛюбойБюджетЗаказчика => Заказчик?.Бюджеты?.FirstOrDefault();

        public ВидБюджета? ВидБюджетаВПланеОплатыИзвещения
        {
            get
            {
                var вид = План?.CalculateВидБюджета();
                return вид == ВидБюджета.НеУказан ? null : вид;
            }
        }

        /// <summary>
        /// Target articles are written for budget-funded customers whose payment plans name one.
        /// </summary>
        public bool ФормироватьЦелевыеСтатьи =>
            БюджетноеАвтономноеУнитарноеУчреждение != true &&
            (План?.ExplicitSpecifiedПланыОплаты?.Any(x => x.КБК?.IsValid == true && !x.КБК.TargetArticleIsEmpty) ?? false);

        /// <summary>
        /// The purchase, its plan and its securities carry no receipt code (код поступления) in
        /// this domain, so none is sent.
        /// </summary>
        public bool ВыгружатьКодПоступления => false;

        public bool ВыгружатьКодОксОни() => СвязаннаяПозицияПпгIsConstructionWorks == true;

        public string КодПоступленияДляГарантииИсполнения => null;

        public string КодПоступленияДляОбеспеченияЗаявки => null;

        public string КодПоступленияДляОбеспеченияГарантииКачества => null;

        public decimal? РазмерОбеспеченияЗаявкиСумма => План?.ОбеспечениеЗаявок == null ? (decimal?)null : План.CalculateРазмерОбеспеченияЗаявкиСумма(Нмцк);

        public bool? ОбеспечениеКонтрактаУказыватьВДолях => План?.CalcОбеспечениеКонтрактаУказыватьВДолях();
        public decimal? ОбеспечениеКонтрактаДоля => План?.CalcОбеспечениеКонтрактаДоля(Нмцк);
        public decimal? ОбеспечениеКонтрактаСумма => План?.CalcОбеспечениеКонтрактаСумма(Нмцк);

        public bool? ОбеспечениеДоставкиУказыватьВДолях => План?.CalcОбеспечениеДоставкиУказыватьВДолях();
        public decimal? ОбеспечениеДоставкиДоля => План?.CalcОбеспечениеДоставкиДоля(Нмцк);
        public decimal? ОбеспечениеДоставкиСумма => План?.CalcОбеспечениеДоставкиСумма(Нмцк);

        public bool? ОбеспечениеОбслуживанияУказыватьВДолях => План?.CalcОбеспечениеОбслуживанияУказыватьВДолях();
        public decimal? ОбеспечениеОбслуживанияДоля => План?.CalcОбеспечениеОбслуживанияДоля(Нмцк);
        public decimal? ОбеспечениеОбслуживанияСумма => План?.CalcОбеспечениеОбслуживанияСумма(Нмцк);

        /// <summary>
        /// The last supplementary agreement of the contract by conclusion date.
        /// </summary>
        public ДопСоглашение LastДоп => Закупка?.Контракт?.ДопСоглашения?.OrderBy(x => x.ДатаЗаключения).LastOrDefault();

        /// <summary>
        /// A place with a GAR (GALLAVO) id is sent by GAR; a code of 8 or 11 digits is an OKTMO code,
        /// a longer one a KLADR code; a contract without places has no way to send them.
        /// </summary>
        private static МестоПоставкиКак GetМестоПоставкиКак(Контракт контракт)
        {
            var места = контракт?.МестаПоставкиИКодыКладр;
            if (места == null || !места.Any())
            {
                return МестоПоставкиКак.Неизвестно;
            }
            if (места.Any(x => !string.IsNullOrWhiteSpace(x.GALLAVOGuid)))
            {
                return МестоПоставкиКак.ГАР;
            }
            var код = места.First().КодКладр?.Trim() ?? string.Empty;
            return код.All(char.IsDigit) && (код.Length == 8 || код.Length == 11) ? МестоПоставкиКак.Октмо : МестоПоставкиКак.Кладр;
        }
    }
}
