/*
 * Holds a price request for a purchase: free-text contract terms, four request and purchase dates,
 * a responsible person and a nested СведенияОбОбъектеЗакупки that owns the list of purchase items.
 * The constructor stamps ДатаСоздания with the current local time. CreateCopy clones the entity
 * without its id and then swaps in a separate copy of the nested purchase details. Validate builds
 * one ValidationResult and passes it through four private checks in turn, so every missing field
 * is reported together rather than stopping at the first. The last check also merges in each
 * purchase item's own validation result.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Domain.Закупки
{
    [Description("Запрос цен")]
    public class ЗапросЦен : VersionedEntityImpl, IValidable, ICopyFactory<ЗапросЦен>
    {
        public ЗапросЦен()
        {
            // DateTime.Now gives local time, not UTC, so a new request is dated at construction
            // and keeps that value unless ДатаСоздания is set later.
            ДатаСоздания = DateTime.Now;
        }

        [CanBeNull]
        public virtual DateTime? ДатаСоздания { get; set; }

        [CanBeNull]
        public virtual string НаименованиеОбъектаЗакупки { get; set; }

        [CanBeNull]
        public virtual DateTime? RequestStartDate { get; set; }

        [CanBeNull]
        public virtual DateTime? RequestEndDate { get; set; }

        [CanBeNull]
        public virtual DateTime? PurchaseStartDate { get; set; }

        [CanBeNull]
        public virtual DateTime? PurchaseEndDate { get; set; }

        [CanBeNull]
        public virtual string МестоПредоставленияЦеновойИнформации { get; set; }

        [CanBeNull]
        public virtual Справочники.ОтветственноеЛицо ОтветственноеЛицо { get; set; }

        [CanBeNull]
        public virtual string МестоПредоставленияЦеновойИнформацииДопИнфо { get; set; }

        [CanBeNull]
        public virtual string ОсновныеУсловияИсполненияКонтракта { get; set; }

        [CanBeNull]
        public virtual string ПорядокОплаты { get; set; }

        [CanBeNull]
        public virtual string РазмерОбеспеченияИсполненияКонтракта { get; set; }

        [CanBeNull]
        public virtual string ТребованияКГарантийномуСрокуТРУ { get; set; }

        [CanBeNull]
        public virtual string ТребованияКПорядкуПоставкиТРУ { get; set; }

        [CanBeNull]
        public virtual string ТребованияКУсловиямИсполненияКонтрактаДопИнфо { get; set; }

        /// <summary>
        /// Initialised to an empty instance so CreateCopy and ValidateProducts can dereference it
        /// directly; both read it without a null check.
        /// </summary>
        [NotNull]
        public virtual СведенияОбОбъектеЗакупки СведенияОбОбъектеЗакупки { get; set; } = new СведенияОбОбъектеЗакупки();

        /// <summary>
        /// Создание глубокой копии
        /// </summary>
        [NotNull]
        public virtual ЗапросЦен CreateCopy()
        {
            // The copy gets its own СведенияОбОбъектеЗакупки from that object's CreateCopy,
            // replacing the reference that CloneWithoutId carried over.
            var copy = (ЗапросЦен) CloneWithoutId();
            copy.СведенияОбОбъектеЗакупки = СведенияОбОбъектеЗакупки.CreateCopy();

            return copy;
        }

        [NotNull]
        public virtual ValidationResult Validate()
        {
            var res = new ValidationResult();

            // The call order only fixes the order of messages in res; each check appends to the
            // same result and none returns early.
            ValidateCommon(res);
            ValidateResponsibleInfo(res);
            ValidateProcedureInfo(res);
            ValidateProducts(res);

            return res;
        }

        private void ValidateCommon([NotNull] ValidationResult validationResult)
        {
            if (string.IsNullOrEmpty(НаименованиеОбъектаЗакупки))
                validationResult.AddError("Не заполнено поле \"наименование объекта закупки\"");
        }

        private void ValidateResponsibleInfo([NotNull] ValidationResult validationResult)
        {
            if (string.IsNullOrEmpty(МестоПредоставленияЦеновойИнформации))
                validationResult.AddError("Не заполнено поле \"место предоставления ценовой информации\"");

            // When ОтветственноеЛицо is null this error is added, and because the four checks
            // below use ?. they add their name, phone and e-mail errors too, giving five errors
            // for one missing person.
            if (ОтветственноеЛицо == null)
                validationResult.AddError("Не заполнено поле \"ответственное лицо\"");

            if (string.IsNullOrEmpty(ОтветственноеЛицо?.Фамилия))
                validationResult.AddError("Не заполнено поле \"фамилия\" у ответственного лица");

            if (string.IsNullOrEmpty(ОтветственноеЛицо?.Имя))
                validationResult.AddError("Не заполнено поле \"имя\" у ответственного лица");

            if (string.IsNullOrEmpty(ОтветственноеЛицо?.Телефон))
                validationResult.AddError("Не заполнено поле \"телефон\" у ответственного лица");

            if (string.IsNullOrEmpty(ОтветственноеЛицо?.ЭлектроннаяПочта))
                validationResult.AddError("Не заполнено поле \"электронная почта\" у ответственного лица");
        }

        private void ValidateProcedureInfo([NotNull] ValidationResult validationResult)
        {
            // Only presence is checked; start and end dates are not compared with each other.
            if (RequestStartDate == null)
                validationResult.AddError("Не заполнено поле \"дата и время начала предоставления ценовой информации\"");

            if (RequestEndDate == null)
                validationResult.AddError("Не заполнено поле \"дата и время окончания предоставления ценовой информации\"");

            if (PurchaseStartDate == null)
                validationResult.AddError("Не заполнено поле \"дата и время начала проведения закупки\"");

            if (PurchaseEndDate == null)
                validationResult.AddError("Не заполнено поле \"дата и время окончания проведения закупки\"");
        }

        private void ValidateProducts([NotNull] ValidationResult validationResult)
        {
            if (string.IsNullOrEmpty(СведенияОбОбъектеЗакупки.ОписаниеОбъектаЗакупки))
                validationResult.AddError("Не заполнено поле \"описание объекта закупки\"");

            // An empty list gives this single error and the loop below then adds nothing;
            // otherwise each item's own result is merged through AddFromAnotherValidationResult.
            if (СведенияОбОбъектеЗакупки.ОбъектыЗакупки.Count == 0)
                validationResult.AddError("Должен быть добавлен хотя бы один объект закупки");

            foreach (var объектЗакупки in СведенияОбОбъектеЗакупки.ОбъектыЗакупки)
                validationResult.AddFromAnotherValidationResult(объектЗакупки.Validate());
        }
    }
}
