/*
 * A stored upload task that extends the creation data with its state, protocol result, last error,
 * timestamps and the identifiers returned after sending. Validate checks the creation fields and
 * the law. Equality is by Id, except that two unsaved tasks are compared by reference. The hash
 * code is the Id.
 */
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using System;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ИнтеграцияООС {
    /// <summary>
    /// Задание на загрузку файла документа с последующим формированием протокола.
    /// </summary>
    public class UploadTask : UploadTaskCreationInfo, IEntity, IValidable {
        public virtual int Id { get; set; }

        /// <summary>
        /// Состояние задания.
        /// </summary>
        public virtual UploadTaskState UploadState { get; set; }

        public virtual UploadProtocolResult UploadProtocolResult { get; set; }

        /// <summary>
        /// Последняя ошибка задачи.
        /// </summary>
        public virtual UploadTaskLastError LastError { get; set; }

        public virtual bool CancelledByUser { get; set; }

        /// <summary>
        /// Текст ошибки при отправке запроса в ЕИС.
        /// </summary>
        public virtual string SendingException { get; set; }

        public virtual DateTime Created { get; set; }

        public virtual DateTime Modified { get; set; }

        /// <summary>
        /// Id документа в ответе. Если null то документ не отправлялся.
        /// </summary>
        public virtual string RefId { get; set; }

        /// <summary>
        /// Id документа файла загрузки в ОИ
        /// </summary>
        public virtual string LoadId { get; set; }

        /// <summary>
        /// Содержимое ответа запроса.
        /// </summary>
        public virtual AttachedFileInfo ResponseContentInfo { get; set; }

        public virtual ИсполнениеEisUploadCorrectionKind? CorrectionKind { get; set; }

        public virtual int? CorrectedId { get; set; }

        /// <summary>
        /// True only while the protocol result is Processing; any other result, including
        /// Unspecified, gives false.
        /// </summary>
        public virtual bool IsUploadedAndNeedDownloadProtocol => UploadProtocolResult == UploadProtocolResult.Processing;

        /// <summary>
        /// Export success is judged only by LoadId being set; RefId is not consulted.
        /// </summary>
        public virtual bool IsDocumentExportSuccess => LoadId != null;

        public virtual int? ЗакупкаId { get; set; }

        public virtual ValidationResult Validate() {
            // Errors are raised for an empty document id, an empty document hash, and any law
            // other than ФЗ_223 or ФЗ_44. Unset timestamps, left at DateTime.MinValue, only
            // produce warnings.
            return new ValidationResult()
                .AssertError(() => RequestDocumentId.IsNullOrEmpty(), "Не задан номер документа.")
                .AssertError(() => RequestDocumentInfo.With(x => x.Hash).IsNullOrEmpty(), "Не задан документ")
                .AssertError(() => Закон != Закон.ФЗ_223 && Закон != Закон.ФЗ_44, "Закон о закупках не задан или не поддерживается")
                .AssertWarning(() => Created == DateTime.MinValue, "Некорректная дата создания запроса.")
                .AssertWarning(() => Modified == DateTime.MinValue, "Некорректная дата изменения запроса.");
        }

        public override string ToString() {
            // For example "#5 <type> NotSent  Unspecified": a null CorrectionKind prints as an
            // empty gap.
            return $"#{Id} {ТипЗагрузки} {UploadState} {CorrectionKind} {UploadProtocolResult}";
        }
        protected bool Equals(UploadTask other) {
            // Two new tasks can share the same default Id, so comparing Ids would make them equal;
            // comparing references keeps them distinct.
            if (other.IsTransient() && this.IsTransient()) {
                return ReferenceEquals(other, this);
            }
            // When only one side is transient, or neither is, the Ids alone decide.
            return Id == other.Id;
        }

        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj)) {
                return false;
            }

            if (ReferenceEquals(this, obj)) {
                return true;
            }

            // The runtime types must match exactly, so an instance of a derived type never equals
            // a base instance even when the Id is the same.
            if (obj.GetType() != GetType()) {
                return false;
            }

            return Equals((UploadTask)obj);
        }

        /// <summary>
        /// This follows the Id-based equality, so tasks with equal Ids always share a hash.
        /// </summary>
        public override int GetHashCode() {
            return Id;
        }
    }
}
