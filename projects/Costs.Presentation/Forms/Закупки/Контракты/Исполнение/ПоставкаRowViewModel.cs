/*
 * Shows one supply document from contract execution as a grid row, and reads each displayed column
 * from the wrapped ДокументОПоставке entity. The document name is found by passing the entity's
 * type code to the document-type service. The delivered-volumes text is rebuilt on every read: the
 * specifications provider is called, and each volume line is matched to a specification by GUID.
 * CreateCopy builds a new row around a copy of the entity and reuses the same provider, service
 * and stage caption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    internal class ПоставкаRowViewModel : ДокументИсполненияRowViewModel
    {
        private const string ТипИсполнения_Поставка_Caption = "Поставка";

        private readonly Func<IEnumerable<СпецификацияКонтракта>> _спецификацииProvider;
        private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;
        private readonly string _этапCaption;

        /// <summary>
        /// The constructor takes only a ДокументОПоставке, so this cast holds for the entity passed
        /// in there.
        /// </summary>
        private ДокументОПоставке Документ => (ДокументОПоставке)Entity;

        public ПоставкаRowViewModel(ИнформацияОбИсполнении информацияОбИсполнении, 
            ДокументОПоставке entity, 
            bool многоЭтапов,
            Func<IEnumerable<СпецификацияКонтракта>> спецификацииProvider,
            ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService,
            string этапCaption,
            long? SID = null
        ) : base(информацияОбИсполнении, entity, многоЭтапов, этапCaption, SID)
        {
            _спецификацииProvider = спецификацииProvider;
            // Only the service is checked here. A null provider fails only when
            // ОбъемыПоставленногоТовараСтрокой is read.
            _типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService
                                                      ?? throw new ArgumentNullException(
                                                          nameof(типДокументаИсполненияКонтрактаService));
            _этапCaption = этапCaption;
        }

        public override ДокументИсполненияRowViewModel CreateCopy()
        {
            // No SID is passed, so the copy gets the base constructor's default null SID rather
            // than this row's.
            return new ПоставкаRowViewModel(
                ИнформацияОбИсполнении,
                Документ.CreateCopy(),
                МногоЭтапов,
                _спецификацииProvider,
                _типДокументаИсполненияКонтрактаService,
                _этапCaption);
        }

        public override DateTime? ДатаДокумента => Документ.Дата;

        public override DateTime? ДатаПодписания => Документ.ДатаПодписания;

        /// <summary>
        /// This is null when the service returns no type for the code.
        /// </summary>
        public override string НазваниеДокумента => GetТипДокумента(Документ.КодТипаДокумента)?.Название;

        public override string НомерДокумента => Документ.НомерДокумента;

        public override decimal? ПоставленоНаСумму => Документ.RoundedПоставленоНаСумму();

        public override string ТипИсполнения => ТипИсполнения_Поставка_Caption;

        public override int КоличествоФайлов => Документ.Файлы.Count;

        public override string Примечание => Документ.Примечание;

        /// <summary>
        /// This is recomputed on each read, so specifications added later show up without
        /// rebuilding the row.
        /// </summary>
        public override string ОбъемыПоставленногоТовараСтрокой => ОбъемПоставленногоТовараToString(Документ, _спецификацииProvider);

        private ТипДокументаИсполненияКонтракта GetТипДокумента(string кодТипаДокумента)
        {
            return _типДокументаИсполненияКонтрактаService.GetЭлемент(кодТипаДокумента);
        }
        
        private string ОбъемПоставленногоТовараToString(
            ДокументОПоставке документОПоставке,
            Func<IEnumerable<СпецификацияКонтракта>> спецификацииProvider)
        {
            var sb = new StringBuilder();
            // The provider is called once per string and its result is shared by all volume lines.
            // Each line searches that result again.
            var объемыПоСпецификациям = спецификацииProvider();
            foreach (var объемПоставленногоТовара in документОПоставке.ОбъемыПоСпецификациям)
            {
                // AppendLine ends every entry, the last one included, with a newline. A document
                // with no volumes gives an empty string.
                sb.AppendLine(ОбъемПоСпецификацииToString(объемПоставленногоТовара, объемыПоСпецификациям));
            }

            return sb.ToString();
        }

        private string ОбъемПоСпецификацииToString(ОбъемПоставленногоТовара объемПоставленногоТовара,
            IEnumerable<СпецификацияКонтракта> спецификации)
        {
            // This is null when no specification has the volume's GUID or the match has no
            // description. Both cases print "-".
            var описаниеСпецификации = спецификации.WithEnumerable().FirstOrDefault(x => x.GUID == объемПоставленногоТовара.GuidСпецификации)?.Описание;
            var format = 
                "Спецификация: {0}; объем: {1}; сумма: {2:#,#0.00}";
            // A numeric volume wins over the text form. For example, a volume of 1234.5 prints as
            // "1,234.50" under an invariant-style culture, while a null volume prints
            // ОбъемПоставкиТекстом. A null sum leaves the sum empty.
            return 
                string.Format(format, описаниеСпецификации.IfNullOrWhiteSpace("-"), объемПоставленногоТовара.ОбъемПоставки?.ToString("#,#0.00")
                                                                                                            ?? объемПоставленногоТовара.ОбъемПоставкиТекстом, объемПоставленногоТовара.ПоставленоНаСумму);
        }
    }
}
