/*
 * Builds the XML documents and upload records sent to EIS for notifications, supplier
 * determination cancellations, contracts, contract changes and 2020 procurement schedules. Each
 * public method creates a fresh generator for its kind of document and hands it a file service and
 * the shared lookup services. Constructor-injected services stay fixed, while FileService and the
 * two notification helpers are settable properties that may be left null. For contract information
 * and contract changes, SID corrections are applied to the domain objects before the generator
 * runs, so the XML carries the corrected values.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.FZ44.Export.XmlGenerators.Извещения;
using Costs.Eis.FZ44.Export.XmlGenerators.Контракты;
using System;
using System.Collections.Generic;
using System.Xml;
using Mirivex.Presentation;
using Costs.Domain.Interfaces;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ20;
using Costs.Eis.FZ44.Export.XmlGenerators.ПГ20;

namespace Costs.Eis.FZ44.Export
{
    /// <summary>
    /// Класс для работы с выгрузками файлов для ЕИС "Единая информационная система в сфере закупок".
    /// </summary>
    public class EisExportFacade
    {
        private readonly IСпособЗакупкиService способЗакупкиService;
        private readonly IContractSidFixer contractSidFixer;
        private readonly IКтруLookupService поискКТРУService;
        private readonly OkeiService okeiService;

        /// <summary>
        /// This property goes to the generators of every method except
        /// CreateОтменаОпределенияПоставщика, which uses its own file service argument instead.
        /// </summary>
        public IFileService FileService { get; set; }
        /// <summary>
        /// Both helpers are optional: they are called through ?., so a null property simply skips
        /// SID fixing or name checking.
        /// </summary>
        public INotificationSidFixer NotificationSidFixer { get; set; }
        public INotificationSpecificationChecker NotificationSpecificationChecker { get; set; }

        public EisExportFacade(
            IСпособЗакупкиService способЗакупкиService,
            IContractSidFixer contractSidFixer,
            IКтруLookupService поискКТРУService,
            OkeiService okeiService)
        {
            this.способЗакупкиService = способЗакупкиService;
            this.contractSidFixer = contractSidFixer;
            this.поискКТРУService = поискКТРУService;
            this.okeiService = okeiService;
        }
        #region Новое

        public XmlDocument CreateИзвещение(ОтправкаЗакупкиInfo отправкаЗакупки) {
            // The generator is chosen from the purchase method, so a purchase without a method
            // makes the factory throw.
            return CreateИзвещениеGenerator(отправкаЗакупки.Закупка.СпособЗакупки, FileService,
                отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации)
                    .Create(отправкаЗакупки);
        }


        public Costs.Eis.FZ44.Export.XmlGenerators.Извещения.IИзвещениеXmlGenerator CreateИзвещениеGenerator(СпособЗакупки способЗакупки, IFileService fileService, DateTime? publicationDate = null) {
            
            // A null method becomes a NullReferenceException up front instead of failing inside
            // one of the checks.
            var S = способЗакупки ?? throw new NullReferenceException();
            // The checks run in this order and the first match wins, so a method satisfying
            // several checks gets the earliest generator; any other method ends in a
            // NotImplementedException that names it.
            if (S.IsEF2020())
            {
                return new EF2020Generator(fileService, поискКТРУService, okeiService);
            }
            else if (S.IsEZK())
            {
                return new EZK2020Generator(fileService, поискКТРУService, okeiService);
            }
            else if (S.IsEOK())
            {
                return new EOK2020Generator(fileService, поискКТРУService, okeiService);
            }
            else if (S.IsEZT2020())
            {
                return new EZT2020Generator(fileService, поискКТРУService, okeiService);
            }
            else
                throw new NotImplementedException(
                    $"Выгрузка данного способа закупки не поддерживается программой: { способЗакупки}");

        }

        public XmlDocument CreateОтменаОпределенияПоставщика(Закупка закупка, ИнформацияОбОтменеОпределенияПоставщика изменение, ICollection<ПрикрепленныйФайлВЗакупке> файлы, IFileService fileService)
        {
            // The resolver receives a lambda, so the publication date is read from the purchase
            // when the resolver asks for it, not when the generator is built; a null planning
            // record gives a null date.
            return new ОтменаОпределенияПоставщикаGenerator(
                            fileService,
                            способЗакупкиService,
                            new КодСпособаЗакупкиВЕисПоДатеПубликацииResolver(() => закупка.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации),
                            okeiService)
                .Create(
                    закупка,
                    изменение,
                    файлы);
        }

        public ДокументДляВыгрузкиВЕис CreateИнформацияОКонтракте(
            ОтправкаЗакупкиInfo отправка,
            ICollection<ПрикрепленныйФайлВЗакупке> прикрепленныеФайлы = null)
        {
            // A null file list is replaced by an empty one, so the generator gets a collection
            // either way.
            if (прикрепленныеФайлы == null)
            {
                прикрепленныеФайлы = new List<ПрикрепленныйФайлВЗакупке>();
            }
            // SID fixing changes the purchase's planning record in place and has to run before
            // generation for the XML to carry the corrected SIDs; missing integration info passes
            // a null number, on which NotificationSidFixer returns without changes.
            if (отправка.Закупка.ТребуетсяВыгрузкаPurchaseObjectSid())
            {
                NotificationSidFixer?.FixNotificationSid(
                    отправка.Закупка.ExplicitSpecifiedПланированиеЗакупки,
                    отправка.Закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерЗакупки);
            }

            var createGenerator = new ИнформацияОКонтрактеXmlGenerator(FileService, okeiService);
            return createGenerator.CreateContract(отправка, прикрепленныеФайлы);
        }

        public ДокументДляВыгрузкиВЕис CreateИнформацияОбИзмененииКонтракта(
            ОтправкаЗакупкиInfo отправка,
            ИнформацияОбИзмененииКонтракта информацияОбИзмененииКонтракта,
            ICollection<ПрикрепленныйФайлВЗакупке> выбранныеФайлы)
        {
            // Contract stage SIDs are corrected first, then notification specification SIDs, then
            // the name flags are collected, all before the generator reads the contract.
            contractSidFixer?.ИсправитьСидыВЭтапахИсполненияКонтракта(отправка.Закупка.Контракт);

            if (отправка.Закупка.ТребуетсяВыгрузкаPurchaseObjectSid())
            {
                NotificationSidFixer?.FixNotificationSid(
                    отправка.Закупка.ExplicitSpecifiedПланированиеЗакупки,
                    отправка.Закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерЗакупки);
            }

            // This is null when the checker is unset, when the change has no condition changes or
            // when the check failed, and the generator receives it as it is.
            var признакиИзменения =
                NotificationSpecificationChecker?.CheckNotificationSpecificationNames(
                    отправка.Закупка.Контракт,
                    информацияОбИзмененииКонтракта);

            var createGenerator = new ИнформацияОКонтрактеXmlGenerator(FileService, okeiService);

            return createGenerator.CreateContractChanges(
                отправка,
                информацияОбИзмененииКонтракта,
                выбранныеФайлы,
                признакиИзменения,
                null);

        }



        #endregion

        #region ПГ2020
        /// <summary>
        /// Wraps the plan in parameters with only ПланГрафик set and exports them with a new
        /// generator, just as the overload below does with caller-supplied parameters.
        /// </summary>
        public XmlDocument CreateПланГрафик2020(ПланГрафикЗакупок планГрафик)
        {
            var экспортер = new TenderPlan2020TypeGenerator(
                new XmlConstructor(),
                FileService);
            return экспортер.Export
            (
                new ПараметрыВыгрузкиПланаГрафика2020
                {
                    ПланГрафик = планГрафик
                });
        }

        public XmlDocument CreateПланГрафик2020(ПараметрыВыгрузкиПланаГрафика2020 параметрыВыгрузкиПланаГрафика2020)
        {
            var экспортер = new TenderPlan2020TypeGenerator(
                new XmlConstructor(),
                FileService);
            return экспортер.Export(параметрыВыгрузкиПланаГрафика2020);
        }
        #endregion
    }
}
