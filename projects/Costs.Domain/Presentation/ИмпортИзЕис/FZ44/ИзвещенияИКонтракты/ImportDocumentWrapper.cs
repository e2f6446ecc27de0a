using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.ContractCancellation;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice;
using Costs.Eis.ContractsAndNotifications.FZ44Deserialization;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
    /// <summary>
    /// One imported register document plus the registry numbers, lot data, hash and errors
    /// collected for it; kind and part are derived from the runtime type of Source.
    /// </summary>
    public class ImportDocumentWrapper : ICloneable
    {
        public long? PacketId { get; set; }

        /// <summary>
        /// Дата публикации объекта
        /// Используется как:
        /// 1) Дата публикации в Костах 44 ФЗ (поле Дата опубликования сводной информации извещения о закупке)
        /// 2) Дата размещения извещения 223 ФЗ
        /// ВАЖНО: Не предназначен для использования в части даты извещения контракта, используйте ДатаФормирования
        /// </summary>
        public DateTime ДатаПубликации { get; set; }

        /// <summary>
        /// Реестровый номер извещения
        /// Используется как:
        /// 1) Номер реестровый в Костах 44 ФЗ
        /// 2) Реестровый номер извещения 223 ФЗ
        /// </summary>
        public string РеестровыйНомерИзвещения { get; set; }

        public string НомерКонтракта { get; set; }

        /// <summary>
        /// Реестровый номер контракта
        /// Используется как:
        /// 1) Номер реестровый в Костах 44 ФЗ (тип XML <contractFSSmpType>)
        /// 2) Реестровый номер извещения 223 ФЗ (FZ223Contract.purchaseInfo.registrationNumber и FZ223PerformanceContract3.CurrentRegistrationNumber)
        /// </summary>
        public string РеестровыйНомерКонтракта { get; set; }

        /// <summary>
        /// Установлен только в тестах, в обычном режиме извлекается из настроек
        ///
        /// Номер позиции в плане-графике
        /// Используется как:
        /// 1) PurchaseNumberSource для Костов в Костах 44 ФЗ (тип XML <contractFSSmpType>)
        /// 2) Номер плана-графика 223 ФЗ (FZ223Contract.purchaseInfo.purchasePlanInfo)
        /// </summary>
        [Obsolete("Используется только в тестах")]
        public string НомерПозицииВПланГрафике { get; set; }

        public int? PublishUtcOffsetFromXml { get; set; }

        /// <summary>
        /// Returns the notice number for notices and protocols, the contract number for contracts
        /// and execution documents, and an empty string when the part is None.
        /// </summary>
        public string GetDocumentDescription()
        {
            switch (PurchasePart)
            {
                case PurchasePart.Извещение:
                case PurchasePart.Проведение:
                    return РеестровыйНомерИзвещения;
                case PurchasePart.Контракт:
                case PurchasePart.Исполнение:
                    return РеестровыйНомерКонтракта;
                default:
                    return "";
            }
        }

        public bool ЭтоСовместнаяЗакупка { get; set; }

        /// <summary>
        /// False when ЧислоЛотов is null, 0 or 1, since a null comparison yields false.
        /// </summary>
        public bool ЭтоМноголотоваяЗакупка => ЧислоЛотов > 1;

        /// <summary>
        /// Для «обычных» извещений XML - это общее число лотов в закупке, для многофункциональных - число типов лотовъ
        /// Может быть 0, 1 или больше
        /// </summary>
        public int? ЧислоЛотов { get; set; }

        /// <summary>
        /// Номер лота. 0, если ЧислоЛотов = 1, 1..ЧислоЛотов в других случаях
        /// </summary>
        public int? НомерЛота { get; set; }

        /// <summary>
        /// Роль организации для нужд которой размещается закупка и необходимо создать извещение
        /// </summary>
        public РольОрганизации? РольОрганизации  { get; set; }

        /// <summary>
        /// Указывает на то, что в извещении указана организация-уполномоченный орган, но она при этом размещает электронный
        /// документ от своего имени и у нее должна быть роль заказчика.
        /// </summary>
        public bool СодержитУполномоченногоКакЗаказчика { get; set; }

        public string РеестровыйНомерВСПЗОтветственного { get; set; }

        /// <summary>
        /// Указывает необходимо ли создавать извещение для закупки, размещаемой НЕ на электронной торговой площадке (в части закупок без использования ЭТП ещё не продумано и не реализовано нормально)
        /// </summary>
        public bool ИзвещениеНеРазмещаетсяНаООС { get; set; }

        /// <summary>
        /// Order matters: the 223-law wrapper types are checked before the 44-law type lists, and a
        /// type found in several lists takes the first match.
        /// </summary>
        public ImportDocumentKind PurchaseDataType
        {
            get
            {
                if (Source == null)
                    return ImportDocumentKind.НеЗадан;

                if (Source is Notice223Intermediate)
                    return ImportDocumentKind.Извещение;
                if (Source is FZ223ContractImportData)
                    return ImportDocumentKind.Контракт;

                if (Source is FZ223PerformanceContractImportData)
                    return ImportDocumentKind.ИсполнениеКонтракта;

                // Contract cancellation under 223-law is classed as contract execution, not as a
                // separate kind.
                if (Source is FZ223ContractCancellationImportData)
                    return ImportDocumentKind.ИсполнениеКонтракта;

                if (SupportedXmlTypes.ContractTypes.Contains(Source.GetType()))
                    return ImportDocumentKind.Контракт;

                if (SupportedXmlTypes.ContractProcedureTypes.Contains(Source.GetType()))
                    return ImportDocumentKind.ИсполнениеКонтракта;

                if (SupportedXmlTypes.NotificationChangesTypes.Contains(Source.GetType()))
                    return ImportDocumentKind.ИзвещениеПрочее;

                if (SupportedXmlTypes.NotificationTypes.Contains(Source.GetType()))
                    return ImportDocumentKind.Извещение;

                // Notice cancellations get their own kind, which maps to no purchase part.
                if (Source is zfcs_notificationCancelType || Source is notificationCancelType1)
                    return ImportDocumentKind.ОтменаИзвещения;

                // A placement result is treated as a protocol even if it is absent from
                // ProtocolTypes.
                if (Source is zfcs_placementResultType)
                    return ImportDocumentKind.Протокол;

                if (SupportedXmlTypes.ProtocolTypes.Contains(Source.GetType()))
                    return ImportDocumentKind.Протокол;

                return ImportDocumentKind.НеЗадан;
            }
        }

        public Закон Закон { get; set; }

        /// <summary>
        /// Derived from PurchaseDataType on every read; changing Source changes the part.
        /// </summary>
        public PurchasePart PurchasePart
        {
            get
            {
                switch (PurchaseDataType)
                {
                    case ImportDocumentKind.НеЗадан:
                        return PurchasePart.Ничего;
                    case ImportDocumentKind.Извещение:
                        return PurchasePart.Извещение;
                    case ImportDocumentKind.Протокол:
                        return PurchasePart.Проведение;
                    // Other notice documents and contract-side kinds collapse into the same part
                    // as their main document.
                    case ImportDocumentKind.ИзвещениеПрочее:
                        return PurchasePart.Извещение;
                    case ImportDocumentKind.Контракт:
                        return PurchasePart.Контракт;
                    case ImportDocumentKind.ИсполнениеКонтракта:
                        return PurchasePart.Исполнение;
                    case ImportDocumentKind.КонтрактПрочее:
                        return PurchasePart.Контракт;
                    case ImportDocumentKind.ПодписаниеКонтракта:
                        return PurchasePart.Контракт;
                    case ImportDocumentKind.НеИспользуется:
                        return PurchasePart.Ничего;
                    default:
                        return PurchasePart.Ничего;
                }
            }
        }

        /// <summary>
        /// Десериализованный xml-файл, в зависимости от которого текущая запись - контракт, извещение или протокол
        /// </summary>
        public object Source { get; set; }

        /// <summary>
        /// Хэш, расчитаный из оригинального xml файла
        /// </summary>
        public string SourceHash { get; set; }

        /// <summary>
        /// Starts as an empty list; a clone from MemberwiseClone shares this same list instance
        /// with the original.
        /// </summary>
        public List<string> Errors { get; set; } = new List<string>();

        /// <summary>
        /// Номер протокола для связи извещения и протокола в файлах поставки
        /// </summary>
        public string ProtocolNumber { get; set; }

        /// <summary>
        /// Номер протокола, отменённого данным протоколом, для связи протоколов в файлах поставки
        /// </summary>
        public string CanceledProtocolNumber { get; set; }

        /// <summary>
        /// Укз-ль создавшего данную запись. Это может отличаться для резервных файлов
        /// </summary>
        public string Href { get; set; }

        /// <summary>
        /// Отмена объекта
        /// </summary>
        public bool Canceled { get; set; }

        public string HrefExternal { get; set; }

        /// <summary>
        /// Если для документа процедуры изменена версия реестровой записи в ЕИС, возможно его повторное исполнение 
        /// </summary>
        public int? Version  { get; set; }

        /// <summary>
        /// Поддерживается ли ЭЭ по результатам предъявления оборудования 
        /// </summary>
        public bool ПоддерживаетсяЭЭ { get; set; } = true;

        /// <summary>
        /// Short log line: date, kind, source type name, then whichever registry numbers are
        /// filled, then the cancel mark.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendFormat("{0:d};", ДатаПубликации);
            sb.AppendFormat("{0};", PurchaseDataType);

            if (Source != null)
                sb.AppendFormat("{0};", Source.GetType().Name);

            if (!string.IsNullOrWhiteSpace(РеестровыйНомерИзвещения))
                sb.AppendFormat(" Номер извещения: {0}; ", РеестровыйНомерИзвещения);

            if (!string.IsNullOrWhiteSpace(РеестровыйНомерКонтракта))
                sb.AppendFormat(" Номер контракта: {0}; ", РеестровыйНомерКонтракта);

            if (Canceled)
                sb.AppendFormat("Canceled");

            return sb.ToString();
        }

        /// <summary>
        /// Defaults to 44-law; 223-law documents must set Закон explicitly.
        /// </summary>
        public ImportDocumentWrapper()
        {
            Закон = Mirivex.Domain.Standard_1_2.Закон.ФЗ_44;
        }

        public ImportDocumentWrapper Clone() => (ImportDocumentWrapper)((ICloneable)this).Clone();

        /// <summary>
        /// Shallow copy: Source, Errors and other reference members are shared with the original.
        /// </summary>
        object ICloneable.Clone() => MemberwiseClone();

        /// <summary>
        /// Protocol cancellations are recognised by Source type only and are separate from
        /// IsProtocol.
        /// </summary>
        public bool IsProtocolCancellation()
        {
            return Source is protocolCancelType1 || Source is zfcs_protocolCancelType;
        }

        public bool IsProtocol()
        {
            return PurchaseDataType == ImportDocumentKind.Протокол;
        }
    }
}
