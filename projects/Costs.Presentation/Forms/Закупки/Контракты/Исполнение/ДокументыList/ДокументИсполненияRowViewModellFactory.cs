/*
 * Turns one ИнформацияОбИсполнении record into a flat list of grid rows, with one row view model
 * for each penalty write-off, penalty, delivery document, payment document, termination,
 * overpayment set and obligation termination it holds. The stage caption and the multi-stage flag
 * are passed to every row. The injected delegates and service are handed on to the delivery and
 * payment rows that need them.
 */
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Неустойки;
using Costs.Presentation.Forms.Закупки.Исполнение;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList
{
    internal class ДокументИсполненияRowViewModellFactory
    {
        private readonly Func<IEnumerable<СпецификацияКонтракта>> _спецификацииProvider;
        private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;
        private readonly Func<ИнформацияОбИсполнении, string> _getЭтапCaption;
        private readonly Func<string, string> _getСтатьяОписание;

        /// <summary>
        /// All dependencies except getСтатьяОписание are required and throw ArgumentNullException
        /// when null. getСтатьяОписание is stored unchecked and passed as given to each payment
        /// row.
        /// </summary>
        public ДокументИсполненияRowViewModellFactory(
            Func<IEnumerable<СпецификацияКонтракта>> спецификацииProvider,
            ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService,
            Func<ИнформацияОбИсполнении, string> getЭтапCaption,
            Func<string, string> getСтатьяОписание)
        {
            _спецификацииProvider = спецификацииProvider ?? throw new ArgumentNullException(nameof(спецификацииProvider));
            _типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService ?? throw new ArgumentNullException(nameof(типДокументаИсполненияКонтрактаService));
            _getЭтапCaption = getЭтапCaption ?? throw new ArgumentNullException(nameof(getЭтапCaption));
            _getСтатьяОписание = getСтатьяОписание;
        }

        /// <summary>
        /// Rows come out grouped by kind in a fixed order: write-off, penalties, deliveries,
        /// payments, termination, overpayment, obligation termination. The single-value parts are
        /// added only when present. The three collections are enumerated without a null check, so
        /// they must be non-null, though they may be empty.
        /// </summary>
        internal List<ДокументИсполненияRowViewModel> CreateДокументИсполненияVms(bool многоЭтапов, ИнформацияОбИсполнении ии)
        {
            var этап = _getЭтапCaption(ии);
            var result = new List<ДокументИсполненияRowViewModel>();

            // Добавляем списание неустойки/штрафа/пени
            if (ии.СписанияНеустойкиШтрафаПени != null)
            {
                result.Add(new СписаниеНеустойкиRowViewModel(ии, ии.СписанияНеустойкиШтрафаПени, многоЭтапов, _getЭтапCaption(ии)));
            }

            // Добавляем нарушения и неустойки
            result.AddRange(
                ии.Неустойки.Select(
                    неустойка =>
                        new Неустойки.НеустойкаRowViewModel(ии, неустойка, многоЭтапов, этап)
                    )
                );

            // Добавляем поставки
            result.AddRange(
                ии.ДокументыОПоставке.Select(
                    поставка =>
                        new Исполнение.ПоставкаRowViewModel(ии, поставка, многоЭтапов, _спецификацииProvider, _типДокументаИсполненияКонтрактаService, этап, поставка.SID)));

            // Добавляем документы об оплате
            result.AddRange(
                ии.ДокументыОбОплате.Select(
                    оплата =>
                        new Исполнение.ОплатаRowViewModel(ии, оплата, многоЭтапов, этап, _getСтатьяОписание)));

            // Добавляем расторжение
            if (ии.Расторжение != null)
            {
                result.Add(new Исполнение.РасторжениеRowViewModel(ии, ии.Расторжение, многоЭтапов, этап));
            }

            // Overpayments and their refunds become a single row carrying the whole collection,
            // added only when HasValues reports content.
            if (ии.ПереплатаИВозвратПереплатыCollections.HasValues)
            {
                result.Add(new Forms.Закупки.Исполнение.ПереплатаRowViewModel(ии, ии.ПереплатаИВозвратПереплатыCollections, многоЭтапов, _getЭтапCaption(ии)));
            }
            if (ии.ПрекращениеОбязательств != null)
            {
                result.Add(new Исполнение.ПрекращениеОбязательствRowViewModel(ии, ии.ПрекращениеОбязательств, многоЭтапов, этап));
            }

            // A record with nothing attached yields an empty list, never null.
            return result;
        }
    }
}
