/*
 * Wraps a file attached to one of five owner kinds (delivery, payment, penalty, termination by
 * agreement, cessation of obligations) into one attached-document type. Each converting
 * constructor copies the source's file info and description through the base constructor, stores
 * the source kind in Origin, reuses the source file's Id and sets the attachment type. OwnerType
 * is computed from Origin on every read, so the owner category is only as correct as the Origin a
 * constructor assigned.
 */
namespace Costs.Domain.Контракты
{
    internal class ПрикрепленныйДокументОбИсполнении : ПрикрепленныйФайлBase
    {
        public enum ДокументOrigin
        {
            /// <summary>
            /// Владелец - поставка
            /// </summary>
            Поставка,
            /// <summary>
            /// Владелец - оплата
            /// </summary>
            Оплата,
            /// <summary>
            /// Владелец - неустойка
            /// </summary>
            Неустойка,
            /// <summary>
            /// Владелец - документ о расторжении контракта по соглашению сторон
            /// </summary>
            Расторжение,
            /// <summary>
            /// Владелец - Документ о прекращении обязательств
            /// </summary>
            ПрекращениеОбязательств
        }

        /// <summary>
        /// The private setter leaves assignment to this class; in the code here only the
        /// constructors set it.
        /// </summary>
        public ДокументOrigin Origin { get; private set; }

        public override FileOwnerType OwnerType
        {
            get
            {
                // Each declared enum member maps to exactly one FileOwnerType value.
                switch (Origin)
                {
                    case ДокументOrigin.Поставка:
                        return FileOwnerType.DeliveryDocument;
                    case ДокументOrigin.Оплата:
                        return FileOwnerType.PaymentOrder;
                    case ДокументOrigin.Неустойка:
                        return FileOwnerType.PayCalculations;
                    case ДокументOrigin.Расторжение:
                        return FileOwnerType.THTReasonDoc;
                    case ДокументOrigin.ПрекращениеОбязательств:
                        return FileOwnerType.PrecProofDoc;
                    // Reached only for a value outside the five declared members, such as an
                    // integer cast to the enum.
                    default:
                        return FileOwnerType.Unknown;
                }
            }
        }

        /// <summary>
        /// Leaves Origin at its zero value, Поставка, so OwnerType reports DeliveryDocument; the
        /// attachment type also stays at its default.
        /// </summary>
        protected ПрикрепленныйДокументОбИсполнении() { }

        public ПрикрепленныйДокументОбИсполнении(AttachedFileInfo fileInfo, string desciption, ДокументOrigin origin, int ownerId)
            : base(fileInfo, desciption)
        {
            Origin = origin;
            // ownerId becomes this object's own Id; the attachment type is not set and keeps its
            // default.
            Id = ownerId;
        }

        public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВОплате file)
            : base(file.FileInfo, file.Description)
        {
            Origin = ДокументOrigin.Оплата;
            // Taking the source file's Id gives the wrapper the same identity as the attachment it
            // was built from.
            Id = file.Id;
            // Payment files, like penalty files below, are always marked Отчетный regardless of
            // the source.
            ТипПрикрепленногоДокументаОбИсполнении = ТипПрикрепленногоДокументаОбИсполнении.Отчетный;
        }

        public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВНеустойке file)
            : base(file.FileInfo, file.Description)
        {
            Origin = ДокументOrigin.Неустойка;
            Id = file.Id;
            ТипПрикрепленногоДокументаОбИсполнении = ТипПрикрепленногоДокументаОбИсполнении.Отчетный;
        }

        public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВПоставке file)
            : base(file.FileInfo, file.Description)
        {
            Origin = ДокументOrigin.Поставка;
            Id = file.Id;
            // Only delivery files carry their own attachment type, so it is copied rather than
            // fixed.
            ТипПрикрепленногоДокументаОбИсполнении = file.ТипПрикрепленногоДокументаОбИсполнении;
        }

        public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВРасторжении file)
            : base(file.FileInfo, file.Description)
        {
            Origin = ДокументOrigin.Расторжение;
            Id = file.Id;
            // Termination and obligation-cessation files get Неопределен.
            ТипПрикрепленногоДокументаОбИсполнении = ТипПрикрепленногоДокументаОбИсполнении.Неопределен;
        }

        public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВПрекращенииОбязательств file)
            : base(file.FileInfo, file.Description)
        {
            Origin = ДокументOrigin.ПрекращениеОбязательств;
            Id = file.Id;
            ТипПрикрепленногоДокументаОбИсполнении = ТипПрикрепленногоДокументаОбИсполнении.Неопределен;
        }

        /// <summary>
        /// Атрибут тип прикрепленного  документа об исполнении
        /// </summary>
        public virtual ТипПрикрепленногоДокументаОбИсполнении ТипПрикрепленногоДокументаОбИсполнении { get; set; }
    }
}
