/*
 * Writes the priceInfo element of a contract export. GenerateNode checks that the contract is not
 * null, opens priceInfo, and writes price, priceType (and priceFormula when set), a fixed rouble
 * currency with rate 1, priceRUR, an optional priceVAT and two flags, then closes the tag.
 * OpenTag, NodeValue, Decimal, Bool and CloseTag come from the base class and write to the
 * constructor given to it, so every OpenTag here is paired with a CloseTag.
 */
namespace Costs.Eis.FZ44.Export.XmlGenerators.Контракты
{
    #region Using directives

    using System;
    using JetBrains.Annotations;

    using Costs.Domain.Контракты;


    #endregion

    public class ЦенаКонтрактаXmlGenerator : КонтрактXmlGeneratorBase
    {
        #region Constants

        /// <summary>
        /// Currency code and name are fixed, so every exported price is stated in roubles.
        /// </summary>
        private const string КОД_ВАЛЮТЫ_РУБЛИ = "RUB";

        private const string НАИМЕНОВАНИЕ_ВАЛЮТЫ_РУБЛИ = "Российский рубль";

        /// <summary>
        /// priceType codes: P for a known price, OP for an approximate price, MP for a maximum
        /// price; MP is public so other code can refer to it.
        /// </summary>
        private const string КОД_ЦЕНА_КОНТРАКТА_ИЗВЕСТНА = "P";

        private const string КОД_ОРИЕНТИРОВОЧНАЯ_ЦЕНА_КОНТРАКТА = "OP";

        public const string КОД_МАКСИМАЛЬНОЕ_ЗНАЧЕНИЕ_ЦЕНЫ_КОНТРАКТА = "MP";

        #endregion

        #region Constructors and Destructors

        public ЦенаКонтрактаXmlGenerator([NotNull] XmlConstructor outputConstructor)
            : base(outputConstructor)
        {
        }

        #endregion

        #region Public Methods and Operators

        public void GenerateNode(Контракт контракт)
        {
            if (контракт == null)
            {
                throw new ArgumentNullException(nameof(Контракт));
            }

            OpenTag("priceInfo");

            CreatePriceNode(контракт);

            CreatePriceTypeNode(контракт);
            CreateCurrencyNode();
            CreateCurrencyRateNode();
            // priceRUR repeats ЦенаКонтракта, consistent with the fixed rouble currency and rate 1
            // written above.
            CreatePriceRurNode(контракт);

            CreatePriceVATNode(контракт);

            // amountsReducedByTaxes appears only when true, while
            // isWithHoldingUnfulfilledClaimsPenalties below is written on every call.
            if (контракт.СуммыБудутУменьшеныНаРазмерНалогов)
            {
                Bool("amountsReducedByTaxes", контракт.СуммыБудутУменьшеныНаРазмерНалогов);
            }

            Bool("isWithHoldingUnfulfilledClaimsPenalties", контракт.УдержаниеНеустоек);

            CloseTag(); //priceInfo
        }

        #endregion

        #region Methods

        private void CreatePriceNode(Контракт контракт)
        {
            CreatePriceNode("price", контракт);
        }

        private void CreatePriceRurNode(Контракт контракт)
        {
            CreatePriceNode("priceRUR", контракт);
        }

        /// <summary>
        /// Shared by price and priceRUR, so both always hold the same value.
        /// </summary>
        private void CreatePriceNode(string tag, Контракт контракт)
        {
            Decimal(tag, контракт.ЦенаКонтракта);
        }

        /// <summary>
        /// A non-empty price formula wins over ТипЦены and yields MP plus priceFormula. Otherwise
        /// each known price type maps to its code. For any other ТипЦены the code falls back on
        /// НевозможноОпределитьКоличество: with no formula and quantity undefined the result is MP,
        /// and with quantity defined it is P.
        /// </summary>
        private void CreatePriceTypeNode(Контракт контракт)
        {
            if (!string.IsNullOrEmpty(контракт.ФормулаЦеныКонтракта))
            {
                NodeValue("priceType", КОД_МАКСИМАЛЬНОЕ_ЗНАЧЕНИЕ_ЦЕНЫ_КОНТРАКТА);
                NodeValue("priceFormula", контракт.ФормулаЦеныКонтракта);
            }
            else if (контракт.ТипЦены == ТипЦеныКонтракта.МаксимальнаяЦена)
            {
                NodeValue("priceType", КОД_МАКСИМАЛЬНОЕ_ЗНАЧЕНИЕ_ЦЕНЫ_КОНТРАКТА);
            }
            else if (контракт.ТипЦены == ТипЦеныКонтракта.ОриентировочнаяЦена)
            {
                NodeValue("priceType", КОД_ОРИЕНТИРОВОЧНАЯ_ЦЕНА_КОНТРАКТА);
            }
            else if (контракт.ТипЦены == ТипЦеныКонтракта.Известная)
            {
                NodeValue("priceType", КОД_ЦЕНА_КОНТРАКТА_ИЗВЕСТНА);
            }
            else
            {
                NodeValue("priceType",
                    контракт.НевозможноОпределитьКоличество
                        ? КОД_МАКСИМАЛЬНОЕ_ЗНАЧЕНИЕ_ЦЕНЫ_КОНТРАКТА
                        : КОД_ЦЕНА_КОНТРАКТА_ИЗВЕСТНА);
            }
        }

        private void CreateCurrencyNode()
        {
            OpenTag("currency")
                .NodeValue("code", КОД_ВАЛЮТЫ_РУБЛИ)
                .NodeValue("name", НАИМЕНОВАНИЕ_ВАЛЮТЫ_РУБЛИ).CloseTag();
        }

        private void CreateCurrencyRateNode()
        {
            // Both values are fixed at 1 to match the rouble currency; the tag name raiting is
            // used as spelled.
            OpenTag("currencyRate")
                .NodeValue("rate", 1)
                .NodeValue("raiting", 1)
                .CloseTag();
        }

        private void CreatePriceVATNode(Контракт контракт)
        {
            decimal? priceVat;
            // VAT is taken from payment plans when quantity cannot be determined and from
            // specifications otherwise; a null result means no priceVAT element is written.
            if (контракт.НевозможноОпределитьКоличество)
            {
                priceVat = контракт.CalcЗначениеНДСВРубляхПоПланамОплат();
            }
            else
            {
                priceVat = контракт.CalcЗначениеНДСВРубляхПоСпецификациям();
            }

            if (priceVat == null)
            {
                return;
            }

            Decimal("priceVAT", priceVat);
        }

        #endregion
    }
}
