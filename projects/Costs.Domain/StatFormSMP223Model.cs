/*
 * Holds a purchase report for one customer (Заказчик) and year, with a manual amount and a
 * settings object kept as a JSON string. Settings and SettingsJson are two forms of the same data
 * and neither updates the other on its own. UpdateSettingsJson copies Settings into SettingsJson,
 * and RestoreSettingsFromJson rebuilds Settings from it, so each side must be refreshed after the
 * other changes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Mirivex.Clr.Standard;     // ValidationResult
using Mirivex.Domain;           // VersionedEntityImpl
using Mirivex.Domain.Standard_1_2; // ICopyFactory

namespace Costs.Domain
{
    /// <summary> Форма 220 (отчет о закупках по 223 ФЗ). </summary>
    public class ОтчетСМП223: VersionedEntityImpl, IValidable, 
                            ICopyFactory<ОтчетСМП223>, IAggregateRoot
    {
        /// <summary> Заказчик. </summary>
        public virtual Заказчик Заказчик { get; set; }

        /// <summary> Год. </summary>
        public virtual int Год { get; set; }

        /// <summary> Сумма по закупкам ТРУ, которые могут осуществляться только субъектами малого предпринимательства.</summary>
        public virtual decimal? СгозВручнуюValue { get; set; }

        /// <summary>
        /// Применяемые настройки отчета. Хранятся в json.
        /// </summary>
        [JsonIgnore]
        public virtual string SettingsJson { get; set; }

        /// <summary>
        /// Применяемые настройки отчета.
        /// </summary>
        public virtual ОтчетСмпSettings Settings { get; set; }

        /// <summary> Сохранить примененные настройки в json. </summary>
        public virtual void UpdateSettingsJson()
        {
            // A missing settings object clears the stored JSON instead of leaving old text behind.
            if (Settings == null)
            {
                SettingsJson = null;
                return;
            }

            SettingsJson = JsonConvert.SerializeObject(Settings);
        }

        /// <summary>
        /// Replaces whatever object Settings held before, so changes to that object are lost unless
        /// UpdateSettingsJson saved them first.
        /// </summary>
        public virtual void RestoreSettingsFromJson()
        {
            if (SettingsJson == null)
            {
                // A null string gives an empty settings object, not null, so every sum and
                // correction starts out null.
                Settings = new ОтчетСмпSettings();
                return;
            }

            Settings = JsonConvert.DeserializeObject<ОтчетСмпSettings>(SettingsJson);
        }

        /// <summary>
        /// Per-line values. The Сумма_ properties hold optional amounts and the Стр_ properties
        /// hold corrections for the same line names; all of them are nullable.
        /// </summary>
        public class ОтчетСмпSettings
        {
            public decimal? Сумма_2_1 { get; set; }
            public decimal? Сумма_2_2 { get; set; }
            public decimal? Сумма_2_3 { get; set; }
            public decimal? Сумма_2_4 { get; set; }
            public decimal? Сумма_2_5 { get; set; }
            public decimal? Сумма_2_6 { get; set; }
            public decimal? Сумма_5 { get; set; }
            public decimal? Сумма_6 { get; set; }
            public decimal? Сумма_9 { get; set; }

            public РазделCorrection Стр_2_1 { get; set; }
            public РазделCorrection Стр_2_2 { get; set; }
            public РазделCorrection Стр_2_4 { get; set; }
            public РазделCorrection Стр_2_3 { get; set; }
            public РазделCorrection Стр_2_5 { get; set; }
            public РазделCorrection Стр_2_6 { get; set; }
            public РазделCorrection Стр_5 { get; set; }
            public РазделCorrection Стр_6 { get; set; }
            public РазделCorrection Стр_9 { get; set; }

            /// <summary>
            /// Lists of int identifiers added to or excluded from a line; either list may be null
            /// when nothing was set.
            /// </summary>
            public class РазделCorrection
            {
                public List<int> Added { get; set; }
                public List<int> Excluded { get; set; }
            }
        }


        /// <summary> Создать копию. </summary>
        public virtual ОтчетСМП223 CreateCopy() { return (ОтчетСМП223)this.CloneWithoutId(); }

        /// <summary> Проверить корректность. </summary>
        public virtual ValidationResult Validate()
        {
            // Always returns an empty result, so validation never rejects this report.
            return new ValidationResult();
        }

        /// <summary> Приведение к строке. </summary>
        public override string ToString()
        {
            // Joins year and customer with " - "; a null Заказчик leaves the part after the dash
            // empty.
            return $"{Год} - {Заказчик}";
        }

        /// <summary>
        /// A separate string stored with the report; UpdateSettingsJson and RestoreSettingsFromJson
        /// do not read or write it.
        /// </summary>
        public virtual string FormDataManagerInternalStateJson { get; set; }
    }
}
