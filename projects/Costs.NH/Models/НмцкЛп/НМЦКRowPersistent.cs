/*
 * Plain property bags holding one row of a medicine price calculation. A row holds five fixed
 * price slots plus a list of extra prices, the medicine description, a weighted-average price, a
 * limit price, VAT, wholesale markup and commercial-offer texts. Nothing here computes a value.
 * КонтрактДляСредневзвешеннойPersistent holds the per-contract figures that
 * СредневзвешеннаяЦенаPersistent lists for its average.
 */
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.Лекарства;

namespace Costs.NH.Models.НмцкЛп
{
    public class КонтрактДляСредневзвешеннойPersistent
    {
        public string НаименованиеЛпИзКонтракта { get; set; }
        public string НомерКонтракта { get; set; }
        /// <summary>
        /// The raw contract price, package quantity, dosage units, markup and VAT are kept next to
        /// ЦенаОчищенная. The stored cleaned price can therefore be checked against its inputs.
        /// </summary>
        public decimal ЦенаВКонтракте { get; set; }
        public decimal КоличествоВУпаковке { get; set; }
        public decimal КоличествоЕдиницДозировки { get; set; }
        public decimal ОптоваяНадбавка { get; set; }
        public decimal Ндс { get; set; }
        public decimal ЦенаОчищенная { get; set; }
    }

    public class НМЦКRowPersistent
    {
        public string НаименованиеТРУ { get; set; }
        public string ЕдиницаИзмеренияОКЕИ { get; set; }
        public ЦенаЛпPersistent Цена1 { get; set; }
        public ЦенаЛпPersistent Цена2 { get; set; }
        public ЦенаЛпPersistent Цена3 { get; set; }
        public ЦенаЛпPersistent Цена4 { get; set; }
        public ЦенаЛпPersistent Цена5 { get; set; }
        public List<ЦенаЛпPersistent> СписокДопЦен { get; set; }
        /// <summary>
        /// Quantity, VAT, markup, order and the vital-drug flag are nullable, so a row can be saved
        /// before these are known.
        /// </summary>
        public decimal? Количество { get; set; }
        public string ОКПД { get; set; }
        public НМЦКЛекарствоPersistent Лекарство { get; set; }
        public СредневзвешеннаяЦенаPersistent СредневзвешеннаяЦена { get; set; }
        public decimal? НДС { get; set; }
        public decimal? ОптоваяНадбавка { get; set; }
        public ПредельнаяЦенаДляНМЦКPersistent ПредельнаяЦена { get; set; }
        public ICollection<string> КоммерческиеПредложения { get; set; }
        public int? Order { get; set; }
        public bool? ЯвляетсяЖНВЛП { get; set; }

        /// <summary>
        /// Null when no follow-up recalculation kind has been chosen.
        /// </summary>
        public ВидПовторногоРасчетаНмцкПоСледующейЦенеPersistent? ВидСледующейЦеныПовторногоРасчета { get; set; }
    }
}
