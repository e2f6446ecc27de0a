/*
 * Checks a contract and its execution record, then builds the execution-report XML and queues it
 * for upload to the unified procurement system. Callers can run each validator check separately
 * through the Check methods, or get both results merged into one object. Send does not call the
 * validator. It fixes the contract, generates XML from the same parameters, wraps the XML in an
 * upload document and hands that document to the queue service with a licence check. All
 * collaborators are injected once and never replaced.
 */
namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Исполнение
{
    using System;
    using System.Collections.Generic;
    using Costs.ClientApi.ServerInteraction.Services;
    using Costs.Controls;
    using Costs.Domain.ИнтеграцияООС;
    using Costs.Eis.FZ44.Export;
    using Costs.Eis.FZ44.Export.Validators;
    using Costs.Eis.FZ44.Export.XmlGenerators;
    using Costs.Licensing;
    using Costs.Presentation.Licensing;
    using Mirivex.Clr;
    using Mirivex.Domain;

    public class ОтправкаИсполненияВЕисService
    {
        private readonly IЭкспортИсполненияValidator validator;

        private readonly ИнформацияОбИсполненииXmlGenerator xmlGenerator;

        private readonly IContractSidFixer contractSidFixer;

        private readonly IUploadTaskService taskService;

        private readonly IMessageView messageView;

        private readonly UploadTaskCreator uploadTaskCreator;

        /// <summary>
        /// Never assigned here, so LastErrors yields an empty sequence unless a subclass or later
        /// code sets it.
        /// </summary>
        private ValidationFailsResult lastFails;

        /// <summary>
        /// Each dependency is required, so a null argument fails here with ArgumentNullException
        /// rather than later inside Send.
        /// </summary>
        public ОтправкаИсполненияВЕисService(IЭкспортИсполненияValidator validator, ИнформацияОбИсполненииXmlGenerator xmlGenerator,
            IContractSidFixer contractSidFixer, IUploadTaskService taskService, IMessageView messageView,
            UploadTaskCreator uploadTaskCreator)
        {
            this.validator = validator ?? throw new ArgumentNullException(nameof(validator));
            this.xmlGenerator = xmlGenerator ?? throw new ArgumentNullException(nameof(xmlGenerator));
            this.contractSidFixer = contractSidFixer ?? throw new ArgumentNullException(nameof(contractSidFixer));
            this.taskService = taskService ?? throw new ArgumentNullException(nameof(taskService));
            this.messageView = messageView ?? throw new ArgumentNullException(nameof(messageView));
            this.uploadTaskCreator = uploadTaskCreator ?? throw new ArgumentNullException(nameof(uploadTaskCreator));
        }

        /// <summary>
        /// The error strings come from GetErrorStrings on the stored result.
        /// </summary>
        public IEnumerable<string> LastErrors => this.lastFails.With(x => x.GetErrorStrings()).WithEnumerable();

        /// <summary>
        /// Runs only the execution check and returns that result on its own, with nothing merged in
        /// or stored.
        /// </summary>
        public ValidationFailsResult CheckИсполнение(ОтправкаВЕисИсполненияParams @params)
            => this.validator.ValidateИсполнение(@params);

        /// <summary>
        /// Runs only the contract check and returns that result on its own, with nothing merged in
        /// or stored.
        /// </summary>
        public ValidationFailsResult CheckКонтракт(ОтправкаВЕисИсполненияParams @params)
            => this.validator.ValidateКонтракт(@params);

        /// <summary>
        /// Unlike the 223-FZ service, this does no validation and no duplicate-queue check; callers
        /// should run the Check methods first. It always returns true; a failure surfaces as an
        /// exception.
        /// </summary>
        public bool Send(ОтправкаВЕисИсполненияParams @params)
        {
            // The contract is changed in place before the XML is generated, so the XML reflects
            // the fixed contract.
            this.contractSidFixer.Fix(@params.Закупка.Контракт);

            // The generator receives the whole parameter object, so the purchase, the contract and
            // the execution record are all available to it.
            var xml = this.xmlGenerator.GenerateContractProcedure(@params);

            // The task id is derived only from the purchase Id. The readable name embeds the
            // contract and the execution through their string forms.
            var uploadTask = new ДокументДляВыгрузкиВЕис
            {
                DocumentId = UploadTaskIdGenerator.GetИсполнениеКонтрактаTaskId(@params.Закупка.Id),
                RequestDocumentName = $"Информация об исполнении контракта ({@params.Закупка.Контракт}/{@params.Исполнение})",
                Xml = xml,
                ЗаказчикId = @params.Закупка.Заказчик.Id,
                Закон = @params.Закупка.СпособЗакупки.Закон,
                ИсполнениеId = @params.Исполнение.Id,
                ТипЗагрузки = ТипЗагрузки.Контракт,
                ЗакупкаId = @params.Закупка.Id,
            };

            // The creator turns the prepared document into the object that is posted.
            var uploadTaskToPost = this.uploadTaskCreator.Create(uploadTask);

            // The queue service receives a callback that takes a licence and an upload type, and
            // LicenseHelper.ВыгрузкаРазрешена gives the answer.
            this.taskService.PostToQueue(uploadTaskToPost,
                 (license, типЗагрузка) => LicenseHelper.ВыгрузкаРазрешена(license, типЗагрузка));

            return true;
        }

        /// <summary>
        /// Accepts the base parameter type but casts it directly, so an argument that is not
        /// ОтправкаВЕисИсполненияParams throws InvalidCastException. The call then goes to the
        /// virtual overload, which a subclass can replace.
        /// </summary>
        public ValidationFailsResult GetИсполнениеИКонтрактValidationResult(ОтправкаВЕисParams @params)
            => this.GetИсполнениеИКонтрактValidationResult((ОтправкаВЕисИсполненияParams)@params);

        protected virtual ValidationFailsResult GetИсполнениеИКонтрактValidationResult(ОтправкаВЕисИсполненияParams @params)
        {
            // Contract errors come first, then execution errors are added to the same result
            // object.
            var validationFailsResult = this.validator.ValidateКонтракт(@params);
            // The second result is merged into the first, so the returned object holds both sets
            // of failures.
            validationFailsResult.AddFromAnotherValidationResult(this.validator.ValidateИсполнение(@params));

            return validationFailsResult;
        }
    }
}
