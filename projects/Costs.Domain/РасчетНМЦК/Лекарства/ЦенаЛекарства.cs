/*
 * Holds one drug price with its contract and source details as settable properties; a nullable
 * decimal converts implicitly into an instance, and CreateCopy returns a shallow copy.
 */
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{
    public class ЦенаЛекарства : ICopyFactory<ЦенаЛекарства>
    {
        public decimal Цена { get; set; }

        public string ContractRegNum { get; set; }

        /// <summary>
        /// Полный номер коммерческого предложения.
        /// Необходим для новогодней схемы.
        /// </summary>
        public string КоммерческоеПредложение { get; set; }

        public decimal ЦенаИзКонтракта { get; set; }
        public decimal КоличествоВУпаковке { get; set; }
        public decimal ОптоваяНадбавка { get; set; }
        public decimal Ндс { get; set; }
        public string ОписаниеЛекарстваИзКонтракта { get; set; }

        public ИсточникЦены Источник { get; set; }
        public string ТорговоеНаименование { get; set; }
        public string DosageFullForm { get; set; }
        public string DrugForm { get; set; }

        public ЦенаЛекарства()
        {
        }

        public ЦенаЛекарства(ИсточникЦены Источник)
        {
            this.Источник = Источник;
        }

        /// <summary>
        /// A null decimal? gives null; 12.5m gives an instance with Цена 12.5 and every other
        /// property at its default.
        /// </summary>
        public static implicit operator ЦенаЛекарства(decimal? value)
        {
            if (!value.HasValue) return null;
            return new ЦенаЛекарства() {Цена = value.Value };
        }

        /// <summary>
        /// MemberwiseClone copies field by field, so reference-typed properties are shared with the
        /// original.
        /// </summary>
        public ЦенаЛекарства CreateCopy() => (ЦенаЛекарства) MemberwiseClone();
    }
}
