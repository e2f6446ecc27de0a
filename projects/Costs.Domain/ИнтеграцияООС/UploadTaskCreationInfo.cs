using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ИнтеграцияООС {
    /// <summary>
    /// Информация о создании файла для отправки
    /// </summary>
    public class UploadTaskCreationInfo {
        /// <summary>
        /// Data fixed when an upload task is created. RequestDocumentId and RequestDocumentName
        /// start as empty strings rather than null.
        /// </summary>
        public virtual string UserId { get; set; }

        public virtual ТипЗагрузки ТипЗагрузки { get; set; }

        public virtual int? IdСущности { get; set; }

        public virtual Закон Закон { get; set; }

        /// <summary>
        /// ИД заказчика-отправителя документа.
        /// </summary>
        public virtual int Заказчик { get; set; }

        /// <summary>
        /// Имя файла документа. Отображаемый номер документа для пользователя.
        /// </summary>
        public virtual string RequestDocumentId { get; set; } = "";

        /// <summary>
        /// Имя документа.
        /// </summary>
        public virtual string RequestDocumentName { get; set; } = "";

        /// <summary>
        /// Содержимое документа в формате XML.
        /// </summary>
        public virtual AttachedFileInfo RequestDocumentInfo { get; set; }

        /// <summary>
        /// UploadTask overrides this method. A bare instance returns the document number, which is
        /// empty until set.
        /// </summary>
        public override string ToString() {
            return RequestDocumentId;
        }
    }
}
