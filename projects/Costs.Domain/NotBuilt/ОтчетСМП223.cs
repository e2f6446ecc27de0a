/*
 * Report entity for one Заказчик and Год that keeps its editable settings twice: as an
 * ОтчетСмпSettings object and as JSON text in SettingsJson. The two are not linked automatically.
 * UpdateSettingsJson must be called after Settings changes, and RestoreSettingsFromJson after
 * SettingsJson is loaded, or one side goes stale. A null Settings serializes to null JSON, but
 * restoring null JSON yields an empty settings object, so that round trip does not return null.
 */
using Newtonsoft.Json;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
namespace Costs.Domain
{
    public class ОтчетСМП223 : VersionedEntityImpl, IValidable, ICopyFactory<ОтчетСМП223>
    {
        public virtual Заказчик Заказчик { get; set; }

        public virtual int Год { get; set; }

        public virtual decimal? СгозВручнуюValue { get; set; }

        
        /// <summary>
        /// Left out of the entity's own JSON serialization, so only Settings appears there and not
        /// its serialized text.
        /// </summary>
        [JsonIgnore]
        public virtual string SettingsJson { get; set; }
        
        public virtual string FormDataManagerInternalStateJson { get; set; }
        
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
            
            
            /// <summary>
            /// Two integer lists per line; either may be null when the JSON omits it, as may any
            /// Стр_ property.
            /// </summary>
            public class РазделCorrection
            {
                public System.Collections.Generic.List<int> Added { get; set; }
                public System.Collections.Generic.List<int> Excluded { get; set; }
            }
            
            public РазделCorrection Стр_2_1 { get; set; }
            public РазделCorrection Стр_2_2 { get; set; }
            public РазделCorrection Стр_2_4 { get; set; }
            public РазделCorrection Стр_2_3 { get; set; }
            public РазделCorrection Стр_2_5 { get; set; }
            public РазделCorrection Стр_2_6 { get; set; }
            public РазделCorrection Стр_5 { get; set; }
            public РазделCorrection Стр_6 { get; set; }
            public РазделCorrection Стр_9 { get; set; }
        }

        public virtual ОтчетСмпSettings Settings { get; set; }

        public virtual void UpdateSettingsJson()
        {
            if (Settings == null)
            {
                SettingsJson = null;
                return;
            }

            SettingsJson = JsonConvert.SerializeObject(Settings);
        }

        public virtual void RestoreSettingsFromJson()
        {
            if (SettingsJson == null)
            {
                Settings = new ОтчетСмпSettings();
                return; 
            }

            Settings = JsonConvert.DeserializeObject<ОтчетСмпSettings>(SettingsJson);
        }

        /// <summary>
        /// Only casts the CloneWithoutId result; no extra copying of Settings or SettingsJson
        /// happens here.
        /// </summary>
        public virtual ОтчетСМП223 CreateCopy()
        {
            return (ОтчетСМП223)CloneWithoutId();
        }

        /// <summary>
        /// Performs no checks and returns a fresh ValidationResult.
        /// </summary>
        public virtual ValidationResult Validate()
        {
            return new ValidationResult();
        }

        public override string ToString()
        {
            return $"{Год} - {Заказчик}";
        }
    }
}
