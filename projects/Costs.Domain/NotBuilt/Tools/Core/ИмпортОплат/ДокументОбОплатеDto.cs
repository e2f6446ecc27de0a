/*
 * Carries one payment-document row. The base class holds the document's date, amounts, texts and
 * links to КБК, Статья, funding source, subdivision and contract. The derived class adds the
 * contract date and number, the supplier INN and a row index, which also serves as the entity id.
 */
using System;
using Costs.Domain;
using Costs.Domain.Справочники;
using Mirivex.Domain;

namespace Costs.Tools.Core.ИмпортОплат
{
    public class ДокументОбОплатеDto : ДокументОбОплатеDtoBase, IRecordFromExcelDto, IEntity
    {
        public int RecordIndex { get; set; }
        public DateTime? ДатаЗаключенияКонтракта { get; set; }
        public string НомерКонтракта { get; set; }
        public string ИннПоставщика { get; set; }

        /// <summary>
        /// Restores leading zeros in the supplier INN. A length under 10 is padded to 10, so
        /// "123456789" becomes "0123456789", and a length of 11 is padded to 12. Null, empty,
        /// length 10 and length 12 or more pass through unchanged, so the second branch can only
        /// see length 11.
        /// </summary>
        public string ИннПоставщикаCorrected
        {
            get
            {
                // нет или длина 10 или достаточно длинный
                if (string.IsNullOrEmpty(ИннПоставщика) || ИннПоставщика.Length == 10 || ИннПоставщика.Length >= 12)
                {
                    return ИннПоставщика;
                }
                if (ИннПоставщика.Length > 10)
                {
                    return ИннПоставщика.PadLeft(12, '0');
                }

                return ИннПоставщика.PadLeft(10, '0');
            }
        }
        /// <summary>
        /// Reading or writing Id through IEntity goes straight to RecordIndex, so the two always
        /// hold the same value.
        /// </summary>
        int IEntity.Id { get { return RecordIndex; } set { RecordIndex = value; } }
    }

    public class ДокументОбОплатеDtoBase
    {
        public DateTime? Дата { get; set; }
        public decimal? ФактическиОплачено { get; set; }
        public string НомерДокумента { get; set; }
        public string Примечание { get; set; }
        public string НазваниеДокумента { get; set; }
        public string ОбъемПоставленногоТовара { get; set; }
        public decimal? ЗначениеНДС { get; set; }
        public string ИнформацияОНенадлежащемИсполнении { get; set; }
        public КБК КБК { get; set; }
        public Статья Статья { get; set; }
        public ИсточникФинансирования ИсточникФинансирования { get; set; }
        public Подразделение Подразделение { get; set; }
        public КонтрактDto Контракт { get; set; }
        public override string ToString()
        {
            return $"Номер документа: {НомерДокумента}; Дата документа: {Дата:d}; Фактическо оплачено: {ФактическиОплачено:N2}";
        }
    }
}
