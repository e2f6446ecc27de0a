/*
 * ДокументОбОплатеDtoBase holds a document's number, date, amounts and text fields, plus
 * references to КБК, Статья, ИсточникФинансирования, Подразделение and a КонтрактДто.
 * ДокументОбОплатеDto adds a row index and the contract date, number and ИннПоставщика read from
 * the same row. The row index is also the explicitly implemented IEntity.Id, so each row can be
 * passed as an entity and is identified by its index.
 */
using System;
using Costs.Domain;
using Costs.Domain.Контракты;
using Mirivex.Domain;

namespace Costs.Tools.Core.ИмпортОплат
{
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
        public Costs.Domain.Справочники.Подразделение Подразделение { get; set; }
        public КонтрактDto Контракт { get; set; }

        #region Override members

        public override string ToString()
        {
            // The date uses the short pattern and the amount uses two decimals, both in the
            // current culture.
            return $"Номер документа: {НомерДокумента}; Дата документа: {Дата:d}; Фактическо оплачено: {ФактическиОплачено:N2}";
        }

        #endregion
    }

    public class ДокументОбОплатеDto : ДокументОбОплатеDtoBase, IRecordFromExcelDto, IEntity
    {
        public int RecordIndex { get; set; }
        public DateTime? ДатаЗаключенияКонтракта { get; set; }
        public string НомерКонтракта { get; set; }
        public string ИннПоставщика { get; set; }

        public string ИннПоставщикаCorrected
        {
            get
            {
                // Null, empty, 10-character and 12-or-longer values pass through. Shorter values
                // get leading zeros: "12345678" becomes "0012345678", and an 11-character value
                // gains one zero to reach 12.
                if (string.IsNullOrEmpty(ИннПоставщика) || ИннПоставщика.Length == 10 || ИннПоставщика.Length >= 12)
                    return ИннПоставщика;
                return ИннПоставщика.PadLeft(ИннПоставщика.Length > 10 ? 12 : 10, '0');
            }
        }

        int IEntity.Id { get => RecordIndex; set => RecordIndex = value; }
    }
}
