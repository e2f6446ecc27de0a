/*
 * Pairs a price kind with a price; Приоритет is the kind's enum integer value, and ToString shows
 * the kind and the price to two decimals.
 */
namespace Costs.Domain.РасчетНМЦК.Лекарства
{
    public class ПорядокПовторнойЦены
    {
        public ВидПовторногоРасчетаНмцкПоСледующейЦене ВидЦены { get; set; }

        public int Приоритет => (int) ВидЦены;

        public decimal Цена { get; set; }

        public ПорядокПовторнойЦены(ВидПовторногоРасчетаНмцкПоСледующейЦене вид, decimal цена)
        {
            ВидЦены = вид;
            Цена = цена;
        }

        public override string ToString() => $"{ВидЦены.ToString()} - {Цена:0.00}";
    }
}
