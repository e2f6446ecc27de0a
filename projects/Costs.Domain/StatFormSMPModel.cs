using System.Collections.Generic;
using Costs.Domain;      // СправочноеЗначениеГФЕ, Заказчик и т.п.
using MoreLinq;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Clr.Standard;     // ValidationResult
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2; // ICopyFactory

namespace Costs.Domain
{
    /// <summary> Форма 121 (отчет о реализации закона № 44-ФЗ). </summary>
    public class ОтчетСМП: VersionedEntityImpl, IValidable, 
                            ICopyFactory<ОтчетСМП>, IAggregateRoot
    {
        /// <summary> Заказчик. </summary>
        public virtual Заказчик Заказчик { get; set; }

        /// <summary> Год. </summary>
        public virtual int Год { get; set; }

        /// <summary> Малый объем закупок. </summary>
        public virtual decimal? МалыйОбъемВручнуюValue { get; set; }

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
            // A null Settings clears the stored JSON, so a later restore produces empty default
            // settings instead of null.
            if (Settings == null)
            {
                SettingsJson = null;
                return;
            }

            SettingsJson = JsonConvert.SerializeObject(Settings);
        }

        /// <summary>
        /// This must run after loading before Settings is read. Without it, Settings keeps whatever
        /// value it had before.
        /// </summary>
        public virtual void RestoreSettingsFromJson()
        {
            if (SettingsJson == null)
            {
                // Missing JSON gives an object with every sum and correction null, not a null
                // Settings.
                Settings = new ОтчетСмпSettings();
                return;
            }

            // Malformed JSON makes JsonConvert throw. Fields that are absent from the JSON stay
            // null.
            Settings = JsonConvert.DeserializeObject<ОтчетСмпSettings>(SettingsJson);
        }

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
            /// Added and Excluded may be null after deserialization when the JSON does not contain
            /// them.
            /// </summary>
            public class РазделCorrection
            {
                public List<int> Added { get; set; }
                public List<int> Excluded { get; set; }
            }
        }


        /// <summary> Создать копию. </summary>
        public virtual ОтчетСМП CreateCopy() { return (ОтчетСМП)this.CloneWithoutId(); }

        /// <summary> Проверить корректность. </summary>
        public virtual ValidationResult Validate()
        {
            // This always succeeds. No field is checked.
            return new ValidationResult();
        }

        /// <summary> Приведение к строке. </summary>
        public override string ToString()
        {
            // A null МалыйОбъемВручнуюValue or Заказчик is rendered as empty text.
            return $"{Год} - {Заказчик} - {МалыйОбъемВручнуюValue}";
        }
    }
}
