/*
 * In-memory specification rows used in price calculation, built from market-analysis or
 * medical-device calculation rows. A Factory hands out sequential Ids per factory instance, so Ids
 * are unique only among rows from the same factory, and CreateCopy keeps the original's Id. Each
 * converter copies unit, quantity and description, takes the sum and unit price the source row
 * gives for the chosen pricing method, and puts the trimmed code into КТРУ or ОКПД by classifier.
 * The Код property decides which of the two codes to return and, when assigned, routes the value
 * by whether it contains a hyphen.
 */
using System;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Domain.Standard_1_2;
using System.Linq;
using Costs.CompatibilityOkpd2;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Domain.РасчетНМЦК.МедИзделия;

namespace Costs.Domain
{
    /// <summary>
    /// Value-object (в смысле EF) спецификации с учетом нацрежима. Предпологается использование
    /// только при рассчете НМЦК 
    /// </summary>
    public class СпецификацияПозицииНацРежим : ICopyFactory<СпецификацияПозицииНацРежим>, IСпецификацияДляСовместимости
    {
        /// <summary>
        /// Уникальный идентификатор для будущего сохранения сущности
        /// </summary>
        public ulong Id { get; private set; }
        
        /// <summary>
        /// Private, so new instances come only from Factory, which assigns the Id.
        /// </summary>
        private СпецификацияПозицииНацРежим()
        {}
        
        public СпецификацияПозицииНацРежим CreateCopy()
        {
            // Shallow copy: the Id and the ЕдиницаИзмерения reference are the same as in the
            // original.
            return (СпецификацияПозицииНацРежим) this.MemberwiseClone();
        }

        /// <summary>
        /// Фабрика спецификаций
        /// </summary>
        public class Factory
        {
            /// <summary>
            /// Pre-incremented, so the first Create gives Id 1, then 2, 3 and so on.
            /// </summary>
            private ulong _lastId = 0;
            public СпецификацияПозицииНацРежим Create()
            {
                return new СпецификацияПозицииНацРежим()
                    {Id = ++_lastId};
            }

            public СпецификацияПозицииНацРежим ConvertFromНМЦКRow(СтрокаРасчетаНМЦКАнализРынка source,
                НМЦКАнализРынкаСпособРасчетаЦены способРасчетаЦены)
            {
                if (source == null)
                {
                    // A null source returns before Create, so no Id is consumed.
                    return null;
                }
                
                var спецификация = Create();
                спецификация.ЕдиницаИзмерения = source.ЕдиницаИзмерения;
                // For a non-КТРУ classifier the flag is false, КТРУ stays null, and the trimmed
                // code goes to ОКПД; for example, " 01.02 " becomes ОКПД "01.02".
                спецификация.ИспользуетсяКТРУ = source.КлассификаторКода == КлассификаторКода.КТРУ;
                спецификация.КТРУ = source.КлассификаторКода == КлассификаторКода.КТРУ ? source.Код?.Trim() : null;
                спецификация.ОКПД = source.КлассификаторКода != КлассификаторКода.КТРУ ? source.Код?.Trim() : null;
                спецификация.ОбъемПоставкиВТекущемГоду = source.Количество;
                спецификация.Сумма = source.GetСуммаДляИзвещения(способРасчетаЦены);
                спецификация.ЦенаЗаЕдиницу = source.GetЦенаДляИзвещения(способРасчетаЦены);
                спецификация.Описание = source.НаименованиеТРУ;
                return спецификация;
            }

            /// <summary>
            /// Same mapping as the market-analysis overload, applied to medical-device rows and
            /// their pricing method.
            /// </summary>
            public СпецификацияПозицииНацРежим ConvertFromНМЦКRow(СтрокаРасчетаНМЦКМедИзделия source,
                НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
            {
                if (source == null)
                {
                    return null;
                }
                
                var спецификация = Create();
                спецификация.ЕдиницаИзмерения = source.ЕдиницаИзмерения;
                спецификация.ИспользуетсяКТРУ = source.КлассификаторКода == КлассификаторКода.КТРУ;
                спецификация.КТРУ = source.КлассификаторКода == КлассификаторКода.КТРУ ? source.Код?.Trim() : null;
                спецификация.ОКПД = source.КлассификаторКода != КлассификаторКода.КТРУ ? source.Код?.Trim() : null;
                спецификация.ОбъемПоставкиВТекущемГоду = source.Количество;
                спецификация.Сумма = source.GetСуммаДляИзвещения(способРасчетаЦены);
                спецификация.ЦенаЗаЕдиницу = source.GetЦенаДляИзвещения(способРасчетаЦены);
                спецификация.Описание = source.НаименованиеТРУ;
                return спецификация;
            }
        }

        /// <summary>
        /// Read-only alias of Описание.
        /// </summary>
        public string Наименование => Описание;
        public decimal? ЦенаЗаЕдиницу { get; set; }
        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }
        public string Описание { get; set; }
        
        public decimal? ОбъемПоставкиВТекущемГоду { get; set; }

        public bool ИспользуетсяКТРУ { get; set; }
        public string ОКПД { get; set; }
        public string КТРУ { get; set; }

        public string Код
        {
            get
            {
                // When both codes are empty or both are filled, ИспользуетсяКТРУ decides which one
                // is returned. When exactly one is filled, that one wins regardless of the flag;
                // for example, ОКПД "" and КТРУ "X" with the flag false returns "X".
                if ((ОКПД == "" || ОКПД == null) && (КТРУ == "" || КТРУ == null) || ОКПД != "" && ОКПД != null  && КТРУ != "" && КТРУ != null )
                {
                    if (!ИспользуетсяКТРУ)
                        return ОКПД;
                    else
                        return КТРУ;
                }
                if (КТРУ != "" && КТРУ != null)
                    return КТРУ;
                else
                    return ОКПД;
            }
            set
            {
                // A value containing a hyphen goes to КТРУ and sets ОКПД to "". Anything else,
                // including null, goes to ОКПД and sets КТРУ to "". ИспользуетсяКТРУ is not
                // updated, but the getter still returns the single filled code.
                if (value != null && value .Contains('-'))
                {                    
                    ОКПД = "";
                    КТРУ = value;
                }
                else
                {
                    КТРУ = "";
                    ОКПД = value;
                }
            }
        }

        public decimal? Сумма { get; set; }
        public string РезультатПроверки { get; set; }
        public int НомерЗакупкиВРезультатеПроверки { get; set; }
    }
}
