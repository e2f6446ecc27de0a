using Costs.Domain.Закупки;
using Mirivex.Clr;

namespace Costs.Domain.ПГ
{
    /// <summary>
    /// One match from a similar-notice search: the found Закупка and how closely it fits the
    /// template.
    /// </summary>
    public class ПоискПохожегоИзвещенияResultItem
    {
        /// <summary>
        /// Найденное Извещение
        /// </summary>
        public Закупка Закупка { get; set; }

        /// <summary>
        /// Насколько оно соответствует заданному шаблону
        /// </summary>
        public float Conformity { get; set; }

        public override string ToString()
        {
            return Закупка.With(x => x.ToString());
        }
    }   
}
