using System.Collections.Generic;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{

    /// <summary>
    /// Аргументы для поиска предельных цен лекарств.
    /// ВАЖНО: при изменении меняй интерфейс в BackOffice_WebApp\*\PriceApi.
    /// </summary>
    public class ПоискПредельныхЦенЛекарствArgs
    {
        /// <summary>
        /// Limit and Page stay 0 here; use Default() to get a first page of 100.
        /// </summary>
        public ПоискПредельныхЦенЛекарствArgs() { }

        public string MNN { get; set; }
        public string TN { get; set; }
        public string Dosage { get; set; }
        public string DrugForm { get; set; }
        public string CertificateNumber { get; set; }
        public List<string> CertificateNumbers { get; set; }
        public string Owner { get; set; }
        public string Barcode { get; set; }
        public int Limit { get; set; }
        public int Page { get; set; }

        /// <summary>
        /// При расчетах в новом формате, когда мы хотим взять цену из предельных цен,
        /// нам нужно фиксировать, а откуда мы ее взяли (из ПП-1310/2250).
        /// </summary>
        public ИсточникПредельнойЦены? PriceSource { get; set; }

        public static ПоискПредельныхЦенЛекарствArgs Default() => new ПоискПредельныхЦенЛекарствArgs { Limit = 100, Page = 1 };

        /// <summary>
        /// Если гибы заинтересуют взаимозаменяемые EnvelopeSMNN или ActiveSmnnCodes,
        /// они попадут в это свойство и не попадут в основное SmnnCodes(Если мы ищем по
        /// МНН.ТН, то улетят в это свойство InterchangeableTradename)
        /// </summary>
        public IEnumerable<string> InterchangeableSmnnCodes { get; set; }

        /// <summary>
        /// Список штрихкодов для поиска
        /// </summary>
        public IEnumerable<string> Barcodes { get; set; }
        public IEnumerable<string> InterchangeableBarcodes { get; set; }

        public string SmnnCode { get; set; }

        /// <summary>
        /// Первичный код СМНН, если код симбиоза указан в позиции, то мы это распознаем, друегим способом
        /// нельзя, потому что среди распознанных активных СМНН есть такая, которая входит в симбиоз.
        /// </summary>
        public IEnumerable<string> SmnnCodes { get; set; }
        public bool? UseInterchangeable { get; set; }

        /// <summary>
        /// Отвечает, нужно ли при поиске учитывать баркоды из аргумента поиска или нет.
        /// </summary>
        public bool ConsiderBarcode { get; set; } = true;
    }
}
