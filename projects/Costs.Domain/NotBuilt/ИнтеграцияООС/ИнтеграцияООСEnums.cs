/*
 * Declares the enumerations for document uploads to ЕИС: upload kind, last upload error, last
 * upload state, correction kind for contract execution uploads and protocol processing result.
 * Most members carry a Description text. The file also declares an interface for objects that can
 * produce an ИКЗ result for an optional customer.
 */
namespace Costs.Domain.ИнтеграцияООС
{
    using Mirivex.Clr.Standard;

    /// <summary>
    /// Виды загрузки в ЕИС
    /// </summary>
    public enum ТипЗагрузки
    {
        /// <summary>
        /// ИзФайла is the only negative value, so it can never coincide with any positive upload
        /// kind. The numbers skip 7, 9 to 11 and 13 and are all written explicitly, so adding a
        /// member never shifts the existing values.
        /// </summary>
        [Description("Из файла")] ИзФайла = -1,

        [Description("Извещение")] Извещение = 1,

        [Description("План-график")] ПланГрафик = 2,

        [Description("Отмена определения поставщика")]
        ОтменаИзвещения = 3,

        [Description("Контракт")] Контракт = 4,

        [Description("Исполнение контракта")]
        ИсполненииКонтракта = 5,

        [Description("План закупок")] ПланЗакупок = 6,

        [Description("Изменение план-графика")]
        ИзменениеПланаГрафика = 8,

        [Description("Отчет СМП")] ОтчетСМП = 12,

        [Description("Запрос цен")] ЗапросЦен = 14
    }
    
    /// <summary>Последняя ошибка загрузки документа</summary>
	public enum UploadTaskLastError
	{
		/// <summary>
		/// NoErrors is 0, so a default UploadTaskLastError reads as no error. The value 2 is
		/// skipped, so casting a stored 2 yields an unnamed value.
		/// </summary>
		[Description("Ошибок нет")]
		NoErrors = 0,
		[Description("Ошибка приложения")]
		AppError = 1,
        [Description("Неполадки в сети")]
        NetworkError = 3,
        [Description("Ошибка на стороне ЕИС")]
        EISError = 4,
		[Description("Дубль")]
		DuplicatedTask = 5,

        [Description("Не задан сертификат для 44 ФЗ")]
        NotSetted44FzCertificate = 6,
        [Description("Не задан сертификат для 223 ФЗ")]
        NotSetted223FzCertificate = 7,
		[Description("Неизвестная ошибка")]
		UnknownError = 8,
	}

	/// <summary>Последнее состояние загрузки документа</summary>
    public enum UploadTaskState
    {
        /// <summary>
        /// NotSent is 0 and is therefore the default state. The values 1 and 3 name no state.
        /// </summary>
        [Description("Не отправлялось")]
        NotSent = 0,
        [Description("Обработано сервером")]
        ServerProcessed = 2,
        [Description("Отменено")]
        Cancelled = 4,
        [Description("Обрабатывается сервером")]
        ServerProcessing = 5,
    }

    /// <summary>Вид коррекции загрузки исполнения контракта в ЕИС</summary>
    public enum ИсполнениеEisUploadCorrectionKind : byte
    {
        /// <summary>
        /// This enum is byte-backed with implicit values 0 to 3 in declaration order, so inserting
        /// or reordering members changes their numbers. NoCorrection is the default.
        /// </summary>
        NoCorrection,
        НаПодготовке,
        НеПройденКонтроль,
        НеПройденКонтрольНомерВерсии
    }

    /// <summary>Статус обработки протокола</summary>
    public enum UploadProtocolResult
    {
        [Description("Не отправлялся")]
        Unspecified = 0,

        [Description("Обработано успешно")]
        Success = 1,

        [Description("Ошибки при обработке")]
        Failure = 2,

        [Description("Обрабатывается")]
        Processing = 3
    }
}

namespace Costs.Domain.ИКЗInfo
{
    public interface IСодержитИКЗ
    {
        /// <summary>
        /// The заказчик argument may be omitted and then arrives as null, so every implementation
        /// has to cope with a null customer.
        /// </summary>
        РезультатФормированияИКЗ ИКЗ(Заказчик заказчик = null);
    }
}
