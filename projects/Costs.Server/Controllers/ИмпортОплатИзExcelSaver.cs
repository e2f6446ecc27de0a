/*
 * Saves a batch of imported payment DTOs into their purchases' contracts, one at a time. Save
 * resets the per-batch map of created execution records, then runs InnerSave for each DTO. Any
 * exception is turned into an error ValidationResult, so one bad row does not stop the rest.
 * InnerSave loads the purchase, rejects duplicates, builds a ДокументОбОплате, validates it on its
 * own, and attaches it to an execution record keyed by purchase and nearest stage, reusing one
 * created earlier in the batch for the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Services.Interfaces.ИмпортОплат;
using Costs.Domain.Utilities;
using Costs.Domain.Контракты;
using Costs.Tools.Core.ИмпортОплат;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    public class ИмпортОплатИзExcelSaver
    {
        private readonly IЗакупкаRepository закупкаRepository;
        /// <summary>
        /// Per-batch cache keyed by purchase id plus nearest stage end date; the value is the
        /// execution record that the batch's documents for that key are added to. It is replaced on
        /// every public Save call.
        /// </summary>
        private Dictionary<ИсполнениеKey, Domain.Контракты.ИнформацияОбИсполнении> созданныеИсполнения;

        public ИмпортОплатИзExcelSaver(IЗакупкаRepository закупкаRepository)
        {
            this.закупкаRepository = закупкаRepository;
        }

        public IList<ValidationResult> Save(IUnitOfWork uow, IList<ДокументОбОплатеDtoBase> list, ОплатаDtoUniqueKeySettings оплатаDtoUniqueKeySettings)
        {
            созданныеИсполнения = new Dictionary<ИсполнениеKey, Domain.Контракты.ИнформацияОбИсполнении>();
            // ToList forces the lazy Select, so every DTO is saved in list order and the results
            // line up one-to-one with the input.
            return list.WithEnumerable().Select(x => Save(uow, x, оплатаDtoUniqueKeySettings)).ToList();
        }

        private ValidationResult Save(IUnitOfWork uow, ДокументОбОплатеDtoBase документОбОплатеDto, ОплатаDtoUniqueKeySettings оплатаDtoUniqueKeySettings)
        {
            try
            {
                InnerSave(uow, документОбОплатеDto, оплатаDtoUniqueKeySettings);
                return ValidationResult.Ok;
            }
            catch (Exception e)
            {
                return new ValidationResult().AddError(e.Message);
            }
        }

        private void InnerSave(IUnitOfWork uow, ДокументОбОплатеDtoBase документОбОплатеDto, ОплатаDtoUniqueKeySettings оплатаDtoUniqueKeySettings)
        {
            // A DTO with no contract or no ЗакупкаId is looked up by id -1.
            var закупка = закупкаRepository.Get(uow, документОбОплатеDto.Контракт.WithStruct(x => x.ЗакупкаId) ?? -1);
            if (закупка == null) throw new Exception("Закупка не найдена. Возможно она была удалена, пока вы подготавливали данные для импорта");
            if (закупка.Контракт == null) throw new Exception("Закупка была изменена: куда-то исчез контракт");

            var контрактDto = new КонтрактDto(закупка.Контракт, закупка.Id);
            var оплатаDto = new ОплатаDto(документОбОплатеDto);
            // The duplicate test compares the new payment with the contract's existing ones using
            // the fields selected in оплатаDtoUniqueKeySettings.
            if (контрактDto.Оплаты.WithEnumerable().Contains(оплатаDto, оплатаDtoUniqueKeySettings)) throw new Exception("Оплата уже существует");

            // A missing amount becomes 0 and a missing date becomes today's local date; VAT is
            // always recorded as a ruble amount.
            var документОбОплате = new ДокументОбОплате
            {
                ФактическиОплачено = документОбОплатеDto.ФактическиОплачено ?? default(decimal),
                Дата = документОбОплатеDto.Дата ?? DateTime.Now.Date,
                НазваниеДокумента = документОбОплатеDto.НазваниеДокумента,
                Примечание = документОбОплатеDto.Примечание,
                НДС = new НДС { ЗначениеНДС = документОбОплатеDto.ЗначениеНДС, СпособРасчетаНДС = СпособРасчетаНДС.Рубли},
                ИнформацияОНенадлежащемИсполнении = документОбОплатеDto.ИнформацияОНенадлежащемИсполнении,
                ОбъемПоставленногоТовара = документОбОплатеDto.ОбъемПоставленногоТовара,
                НомерДокумента = документОбОплатеDto.НомерДокумента
            };
            документОбОплате.SetSingleДетализация(документОбОплатеDto.КБК?.Код, документОбОплатеDto.Статья?.Код, документОбОплатеDto.Подразделение, документОбОплатеDto.ИсточникФинансирования);

            var ближайшийЭтап = закупка.GetБлижайшийЭтап(документОбОплате.Дата);

            var ключИсполнения = new ИсполнениеKey {ЗакупкаId = закупка.Id, Этап = ближайшийЭтап?.EndDate};

            Domain.Контракты.ИнформацияОбИсполнении информацияОбИсполнении = null;

            // Runs before anything is attached, so a payment that fails validation throws here and
            // leaves the contract unchanged.
            ValidateОплата(документОбОплате, ближайшийЭтап);

            if (созданныеИсполнения.ContainsKey(ключИсполнения))
            {
                информацияОбИсполнении = созданныеИсполнения[ключИсполнения];
            }
            else
            {
                информацияОбИсполнении = new Domain.Контракты.ИнформацияОбИсполнении(ближайшийЭтап);
                закупка.Контракт.ИнформацияОбИсполнении.Add(информацияОбИсполнении);
            }
            информацияОбИсполнении.ДокументыОбОплате.Add(документОбОплате);
            закупка.UpdateEntityTime(DateTime.UtcNow, Domain.Закупки.ModificationSource.ИмпортОплатИзExcel);
            закупкаRepository.Add(uow, закупка);

            // Remove comes before Add because Dictionary.Add throws on an existing key; on the
            // reuse path the same record is stored back.
            созданныеИсполнения.Remove(ключИсполнения);
            созданныеИсполнения.Add(ключИсполнения, информацияОбИсполнении);
        }

        /// <summary>
        /// Validates the document alone inside a throwaway ИнформацияОбИсполнении for the nearest
        /// stage, and throws with the joined error text if any error is reported.
        /// </summary>
        private static void ValidateОплата(ДокументОбОплате документОбОплате, Domain.Контракты.ЭтапИсполненияВКонтракте ближайшийЭтап) {
            var информацияОбИсполнении = new Domain.Контракты.ИнформацияОбИсполнении(ближайшийЭтап);
            информацияОбИсполнении.ДокументыОбОплате.Add(документОбОплате);
            var validationResult = информацияОбИсполнении.Validate();
            if (validationResult.HasErrors())
            {
                throw new Exception(validationResult.ErrorsToString());
            }
        }

        /// <summary>
        /// A struct with default value equality, so two keys match when both ЗакупкаId and Этап are
        /// equal; a null Этап groups payments that have no nearest stage.
        /// </summary>
        private struct ИсполнениеKey
        {
            public int ЗакупкаId;
            public DateTime? Этап;
        }
    }
}
