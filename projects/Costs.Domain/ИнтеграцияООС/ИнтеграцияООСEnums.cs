/*
 * Enumerates states, errors and kinds used when uploading to the EIS and reading back its
 * processing results. Several enums declare aliases that reuse another member's value, so an alias
 * and its original cannot be told apart at run time. Enum.ToString or Enum.GetName may return
 * either name, and a switch cannot hold case labels for both. Some members have no Description, so
 * display code that reads that attribute must cope with its absence.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ИнтеграцияООС
{
    /// <summary>
    /// None is an alias of Unspecified (0). ServerAvailable and the values 5–7 carry no
    /// Description.
    /// </summary>
    public enum UploadProtocolResult
    {
        [Description("Не отправлялся")]
        Unspecified = 0,
        [Description("Обработано успешно")]
        Success = 1,
        [Description("Ошибки при обработке")]
        Failure = 2,
        [Description("Обрабатывается")]
        Processing = 3,
        ServerAvailable = 4,
        [Description("Не отправлялся")]
        None = Unspecified,
        ЗагрузкаДанныхОбеспечена = 5,
        ЕстьНарушения = 6,
        ОшибкаОбработки = 7,
    }

    /// <summary>
    /// Value 2 is unused, so casting 2 yields an undefined member for which Enum.IsDefined returns
    /// false. Five aliases reuse existing values: None, Unknown, ConnectionError, EisInternalError
    /// and DuplicateTaskDetecte. BadXml = 9 is the only new value declared after them.
    /// </summary>
    public enum UploadTaskLastError
    {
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
        [Description("Ошибок нет")]
        None = NoErrors,
        [Description("Неизвестная ошибка")]
        Unknown = UnknownError,
        [Description("Неполадки в сети")]
        ConnectionError = NetworkError,
        [Description("Ошибка на стороне ЕИС")]
        EisInternalError = EISError,
        [Description("Дубль")]
        DuplicateTaskDetecte = DuplicatedTask,
        [Description("Неверный XML в ответе сервера")]
        BadXml = 9,
    }

    /// <summary>
    /// Only the values 0, 2, 4, 5 and 6 are defined; 1 and 3 are not. The aliases fold into four
    /// underlying states: WaitToRun and Created are 0, Accepted is 2, Canceled is 4, and Sent and
    /// SucceedOptCreateNotifications are 5. A comparison against any alias therefore also matches
    /// its original.
    /// </summary>
    public enum UploadTaskState
    {
        [Description("Не отправлялось")]
        NotSent = 0,
        [Description("Обработано сервером")]
        ServerProcessed = 2,
        [Description("Отменено")]
        Cancelled = 4,
        [Description("Обрабатывается сервером")]
        ServerProcessing = 5,
        [Description("Не отправлялось")]
        WaitToRun = NotSent,
        [Description("Обрабатывается сервером")]
        SucceedOptCreateNotifications = ServerProcessing,
        [Description("Не отправлялось")]
        Created = NotSent,
        [Description("Отменено")]
        Canceled = Cancelled,
        [Description("Обрабатывается сервером")]
        Sent = ServerProcessing,
        [Description("Обработано сервером")]
        Accepted = ServerProcessed,
        ProcessedWithError = 6,
    }

    /// <summary>
    /// Values 0–11 are consecutive codes, each with a description. Unknown is an alias of Undefined
    /// (12), and ErrorToString = 13 has no Description.
    /// </summary>
    public enum ViolationError
    {
        [Description("Ошибка проверки аутентификационной информации")]
        USRE = 0,
        [Description("Ошибка проверки подписи")]
        SGNE = 1,
        [Description("Ошибка валидации по схеме")]
        XVE = 2,
        [Description("Отсутствуют обязательные данные")]
        NRVE = 3,
        [Description("Некорректные данные")]
        IDE = 4,
        [Description("Недопустимая бизнес операция")]
        UBOE = 5,
        [Description("Ошибка внешней валидации")]
        EVE = 6,
        [Description("Непредвиденная ошибка в ходе обработки")]
        UE = 7,
        [Description("Ошибка извлечения из архива")]
        URE = 8,
        [Description("Ошибочный тип сообщения")]
        UME = 9,
        [Description("Ошибка обновления неактуальными данными")]
        DNAE = 10,
        [Description("Инфраструктурная ошибка в ходе обработки")]
        IE = 11,
        [Description("Неопределено")]
        Undefined = 12,
        [Description("Неопределено")]
        Unknown = Undefined,
        ErrorToString = 13,
    }

    /// <summary>
    /// Fatal = 2 is the only level without a Description.
    /// </summary>
    public enum ViolationErrorLevel
    {
        [Description("Ошибка")]
        Error = 0,
        [Description("Предупреждение")]
        Warning = 1,
        Fatal = 2,
    }

    /// <summary>
    /// Byte-backed. NoCorrection is 0, so it is also the value of a field that was never set.
    /// </summary>
    public enum ИсполнениеEisUploadCorrectionKind : byte
    {
        NoCorrection = 0,
        НаПодготовке = 1,
        НеПройденКонтроль = 2,
        НеПройденКонтрольНомерВерсии = 3,
    }

    /// <summary>
    /// Values are not consecutive: ИзФайла is -1, and 0, 7 and 9–11 are undefined. As a result,
    /// default(ТипЗагрузки) matches no named member.
    /// </summary>
    public enum ТипЗагрузки
    {
        [Description("Из файла")]
        ИзФайла = -1,
        [Description("Извещение")]
        Извещение = 1,
        [Description("План-график")]
        ПланГрафик = 2,
        [Description("Отмена определения поставщика")]
        ОтменаИзвещения = 3,
        [Description("Контракт")]
        Контракт = 4,
        [Description("Исполнение контракта")]
        ИсполненииКонтракта = 5,
        [Description("План закупок")]
        ПланЗакупок = 6,
        [Description("Изменение план-графика")]
        ИзменениеПланаГрафика = 8,
        [Description("Отчет СМП")]
        ОтчетСМП = 12,
        [Description("Протокол")]
        ЗагрузкаПротоколаФайла = 13,
        [Description("Запрос цен")]
        ЗапросЦенНаПоставкуТоваровВыполнениеРаботОказаниеУслуг = 14,
        [Description("Печатная форма отчета СМП (223-ФЗ)")]
        ПечатнаяФормаОтчетаСМП223 = 15,
    }
}
