using Costs.ClientApi.ServerInteraction.Services;
using System;

namespace Costs.Server.ExternalServices
{
    #region Document upload service

    /// <summary>
    /// Интерфейс сервиса работы с Документами (ПоставщикиСлужебнаяИнфо) в Закупках
    /// </summary>
    public interface IZakupkaDocument
    {
        /// <summary>
        /// Сжатый данные XML представления
        /// Если CompressedXml == null, то считается, что данные загружены в другое место
        /// </summary>
        byte[] CompressedXml { get; set; }
    }

    /// <summary>
    /// Base class for procurement documents sent for upload; a null CompressedXml means the data is
    /// stored elsewhere.
    /// </summary>
    public class ZakupkaDocument : IZakupkaDocument
    {
        public byte[] CompressedXml { get; set; }
    }

    /// <summary>
    /// Тип ПоставщикиСлужебнаяИнфоВид - Извещение
    /// </summary>
    public class ZakupkaNotification : ZakupkaDocument
    {
        public string PurchaseNumber { get; set; }
    }

    /// <summary>
    /// Тип ПоставщикиСлужебнаяИнфоВид - Документ извещения
    /// </summary>
    public class ZakupkaNotificationDocument : ZakupkaDocument
    {
        /// <summary>
        /// Version and PurchaseNumber together identify which notice document revision this is.
        /// </summary>
        public int Version { get; set; }
        public string PurchaseNumber { get; set; }
        /// <summary>
        /// A single byte, so only values 0 to 255 fit.
        /// </summary>
        public byte DocType { get; set; }
    }

    /// <summary>
    /// Тип ПоставщикиСлужебнаяИнфоВид - Контракт
    /// </summary>
    public class ZakupkaContract : ZakupkaDocument
    {
        public string PurchaseNumber { get; set; }
        /// <summary>
        /// The contract registry number links a contract to its cancellation and procedures.
        /// </summary>
        public string ContractRegnum { get; set; }
        public int Version { get; set; }
    }

    /// <summary>
    /// Тип ПоставщикиСлужебнаяИнфоВид - Отмена контракта
    /// </summary>
    public class ZakupkaContractCancel : ZakupkaDocument
    {
        public string ContractRegnum { get; set; }
    }

    /// <summary>
    /// Тип ПоставщикиСлужебнаяИнфоВид - Процедура контракта
    /// </summary>
    public class ZakupkaContractProcedure : ZakupkaDocument
    {
        /// <summary>
        /// ProcedureId links a procedure to its later cancellation.
        /// </summary>
        public long ProcedureId { get; set; }
        public int Version { get; set; }
        public string ContractRegnum { get; set; }
    }

    /// <summary>
    /// Тип ПоставщикиСлужебнаяИнфоВид - Отмена процедуры контракта
    /// </summary>
    public class ZakupkaContractProcedureCancel : ZakupkaDocument
    {
        public long ProcedureId { get; set; }
    }

    #endregion
}
