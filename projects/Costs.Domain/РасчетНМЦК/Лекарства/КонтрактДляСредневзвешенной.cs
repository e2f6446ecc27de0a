/*
 * Holds one contract's data as plain settable properties with no logic: drug name, contract
 * number, contract price, package and dosage quantities, markup, VAT and ЦенаОчищенная.
 */
namespace Costs.Domain.РасчетНМЦК.Лекарства
{
    public class КонтрактДляСредневзвешенной
    {
        public string НаименованиеЛпИзКонтракта { get; set; }
        public string НомерКонтракта { get; set; }
        public decimal ЦенаВКонтракте { get; set; }
        public decimal КоличествоВУпаковке { get; set; }
        public decimal КоличествоЕдиницДозировки { get; set; }
        public decimal ОптоваяНадбавка { get; set; }
        public decimal Ндс { get; set; }
        public decimal ЦенаОчищенная { get; set; }
    }
}
