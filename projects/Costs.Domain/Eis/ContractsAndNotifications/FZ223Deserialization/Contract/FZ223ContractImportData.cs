/*
 * Holds contract data read from an FZ223 document as plain mutable fields. Nested types cover
 * specification lines, countries, change documents and the plan position, and enums cover purchase
 * method and object type. Customer info, specifications, year sums and plan position are created
 * with the object, so code can fill them without null checks. contractChangeDocs,
 * СтраныПроисхождения and ИнформацияОПоставщике start as null. RegNum and SignDate are read-only
 * views over other fields.
 */
using System;
using System.Collections.Generic;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ223.Common;

namespace Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract
{
    /// <summary>
    /// Извлекаемые данные по контракту из второго (ФЗ223) формата.
    /// Нужен для промежуточного хранения. Будет мержиться (сводится) во время "Применения".
    /// Сделан для соответствия интерфейсу IContractData
    /// </summary>
    public class FZ223ContractImportData : IContractData
    {

        public string Guid;
        public string НомерДоговора;
        public DateTime? ДатаЗаключенияДоговора;
        public bool? ИзвещениеПо44Фз;
        public string НомерИзвещенияПо44Фз;
        public string НомерИзвещенияПо223;
        public СпособЗакупки? СпособЗакупкиПо223;
        public string ПредметДоговора;
        public long? Version;
        public DateTime? PublishDate;

        public SupplierImportData ИнформацияОПоставщике;

        public decimal? СуммаВРублевомЭквиваленте;
        public decimal? ЦенаДоговора;
        public string ВалютаDigitalCode;

        public DateTime? ДатаНачалаИсполненияКонтракта;
        public DateTime? ДатаОкончанияИсполненияКонтракта;

        /// <summary>
        /// RegNum only mirrors РеестровыйНомерДоговора, so assign the field; the property has no
        /// setter.
        /// </summary>
        public string RegNum => РеестровыйНомерДоговора;
        public string РеестровыйНомерДоговора;

        public decimal? КурсВалюты;
        /// <summary>
        /// SignDate never returns null. A missing conclusion date becomes DateTime.MinValue, so
        /// test against MinValue rather than for null.
        /// </summary>
        public DateTime SignDate => ДатаЗаключенияДоговора ?? DateTime.MinValue;

        /// <summary>
        /// Non-nullable, so it reads false when the source gave nothing, unlike the nullable SME
        /// flag below.
        /// </summary>
        public bool ЕстьСубподрядчикиСМСП;

        /// <summary>
        /// Kept as text, not a decimal, so no numeric parsing happens here.
        /// </summary>
        public string СуммаДоговоровССубподрядчикамиСМСП;

        public bool? УчастникамиМогутБытьСубъектыМалогоИСреднегоПредпринимательства;

        public class ContractChangeDoc
        {
            public string additionalInfo;
            public DateTime docDate;
            public string docNum;
        }

        /// <summary>
        /// Values are explicit, 0 to 3. The field using this enum is nullable, so "not set" is null
        /// rather than Конкурс.
        /// </summary>
        public enum СпособЗакупки
        {
            Конкурс = 0,
            Аукцион = 1,
            ЕП = 2,
            Иной = 3,
        }

        public class Спецификация
        {
            public string Наименование;
            public int? ordinalNumber;
            public string ОКПД2;
            public string КодСтраныПроизводителя;
            public bool? УказываетсяСтранаПроизводителя;

            public List<Страна> СтраныПроисхождения;

            public decimal? Количество;
            public bool? НевозможноОпределитьКоличество;
            public string ЕдиницаИзмеренияOkeiCode;
            public string ЕдиницаИзмеренияOkeiName;
            public string PositionGuid;
            /// <summary>
            /// Internal, unlike the other fields, so only code in this assembly can read or set it.
            /// </summary>
            internal decimal? UnitPrice;

            public ТипОбъектаЗакупки ТипОбъекта;
        }

        public class Страна
        {
            public string Name;
            public string Code;
        }

        /// <summary>
        /// НеУказано is 0, so a specification whose non-nullable ТипОбъекта is never assigned reads
        /// as НеУказано.
        /// </summary>
        public enum ТипОбъектаЗакупки
        {
            НеУказано = 0,
            Товар = 1,
            Работа = 2,
            Услуга = 3,
        }

        /// <summary>
        /// Created with the object, so this stays non-null unless reassigned; the same holds for
        /// Спецификации, YearSumms and позицияПланаЗакупок.
        /// </summary>
        public CustomerImportData ИнформацияОЗаказчике = new CustomerImportData();

        public List<Спецификация> Спецификации = new List<Спецификация>();

        public string urlEIS;
        public string modificationDescription;
        public DateTime? approveDate;
        public bool changeContract;
        public List<ContractChangeDoc> contractChangeDocs;
        public List<FZ223YearSumm> YearSumms = new List<FZ223YearSumm>();

        public class ПозицияПланаЗакупок
        {
            public long? НомерПозиции { get; set; }
        }

        public ПозицияПланаЗакупок позицияПланаЗакупок = new ПозицияПланаЗакупок();
    }
}
