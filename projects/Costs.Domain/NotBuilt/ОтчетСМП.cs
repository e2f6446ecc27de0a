/*
 * Versioned entity for one customer's yearly report, holding manually entered values and a nested
 * settings object that is persisted as a JSON string. Settings reaches storage only through
 * SettingsJson. UpdateSettingsJson must run after Settings changes to write them into the string.
 * RestoreSettingsFromJson must run after loading to rebuild Settings from it, and a null string
 * gives a new empty settings object. The settings hold nullable per-line sums and, for each line,
 * a pair of int lists named Added and Excluded.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    public class ОтчетСМП : VersionedEntityImpl, IValidable, ICopyFactory<ОтчетСМП>
    {
        public virtual Заказчик Заказчик { get; set; }
        public virtual int Год { get; set; }

        public virtual decimal? МалыйОбъемВручнуюValue { get; set; }

        public virtual decimal? СгозВручнуюValue { get; set; }

        #region Сериализуемые части отчета

        /// <summary>
        /// Left out when the entity itself is JSON-serialized, so the settings text is not emitted
        /// alongside the Settings object.
        /// </summary>
        [JsonIgnore]
        public virtual string SettingsJson { get; set; }

        public virtual ОтчетСмпSettings Settings { get; set; }

        //для маппинга
        public virtual void UpdateSettingsJson()
        {
            if (Settings == null)
            {
                // Null settings are stored as a null string, which RestoreSettingsFromJson turns
                // back into empty settings rather than null.
                SettingsJson = null;
                return;
            }
            SettingsJson = JsonConvert.SerializeObject(Settings);
        }

        public class ОтчетСмпSettings
        {
            #region Суммы

            public decimal? Сумма_2_1 { get; set; }
            public decimal? Сумма_2_2 { get; set; }
            public decimal? Сумма_2_3 { get; set; }
            public decimal? Сумма_2_4 { get; set; }
            public decimal? Сумма_2_5 { get; set; }
            public decimal? Сумма_2_6 { get; set; }
            public decimal? Сумма_5 { get; set; }
            public decimal? Сумма_6 { get; set; }
            public decimal? Сумма_9 { get; set; }

            #endregion

            #region Корректировка выборки

            public РазделCorrection Стр_2_1 { get; set; }
            public РазделCorrection Стр_2_2 { get; set; }
            public РазделCorrection Стр_2_4 { get; set; }
            public РазделCorrection Стр_2_3 { get; set; }
            public РазделCorrection Стр_2_5 { get; set; }
            public РазделCorrection Стр_2_6 { get; set; }
            public РазделCorrection Стр_5 { get; set; }
            public РазделCorrection Стр_6 { get; set; }
            public РазделCorrection Стр_9 { get; set; }

            public class РазделCorrection
            {
                /// <summary>
                /// Either list may be null when the JSON omits it or the object was created empty.
                /// </summary>
                public List<int> Added { get; set; }
                public List<int> Excluded { get; set; }
            }

            #endregion
        }

        #endregion

        public virtual void RestoreSettingsFromJson()
        {
            if (SettingsJson == null)
            {
                Settings = new ОтчетСмпSettings();
                return;
            }
            Settings = JsonConvert.DeserializeObject<ОтчетСмпSettings>(SettingsJson);
        }

        public virtual ОтчетСМП CreateCopy()
        {
            // The clone comes from the base CloneWithoutId and is cast back to this type.
            return (ОтчетСМП)CloneWithoutId();
        }

        public virtual ValidationResult Validate()
        {
            // No checks are made; the result is an empty ValidationResult.
            return new ValidationResult();
        }

        public override string ToString()
        {
            // A null Заказчик or manual value appears as empty text in the interpolated string.
            return $"{Год} - {Заказчик} - {МалыйОбъемВручнуюValue}";
        }
    }
}
