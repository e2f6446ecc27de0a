/*
 * One price source for a medicine. It holds the final price beside the contract price, package
 * quantity, markup and VAT it came from, the registry number or commercial offer, the source kind
 * and the drug descriptions.
 */
namespace Costs.NH.Models.НмцкЛп
{
    public class ЦенаЛпPersistent
    {
        public decimal Цена { get; set; }
        public string РеестровыйНомер { get; set; }
        public string КоммерческоеПредложение { get; set; }
        public decimal ЦенаИзКонтракта { get; set; }
        public decimal КоличествоВУпаковке { get; set; }
        public decimal ОптоваяНадбавка { get; set; }
        public decimal Ндс { get; set; }
        public string ОписаниеЛекарстваИзКонтракта { get; set; }
        /// <summary>
        /// The source kind tells which of the registry number or the commercial offer fields
        /// applies.
        /// </summary>
        public ИсточникЦеныPersistent Источник { get; set; }
        public string ТорговоеНаименование { get; set; }

        /// <summary> Полная форма дозировки, тоже что в ЛП </summary>
        public string DosageFullForm { get; set; }
        /// <summary> Лекарственная форма </summary>
        public string DrugForm { get; set; }
    }
}
