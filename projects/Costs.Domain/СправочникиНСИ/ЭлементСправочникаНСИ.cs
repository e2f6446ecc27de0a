/*
 * Reference-data item whose code and description are fixed at construction; it is always current
 * and has no parent.
 */
using Costs.Decree.Dictionary.Interfaces;
namespace Costs.Domain.СправочникиНСИ
{
    public class ЭлементСправочникаНСИ : IЭлементСправочника
    {
        public string Код { get; private set; }

        public string Описание { get; private set; }

        public string КодРодителя { get => null; }

        public bool Актуален { get => true; }

        public ЭлементСправочникаНСИ(string код, string описание)
        {
            Описание = описание;
            Код = код;
        }

        /// <summary>
        /// A null or empty description shows just the code; otherwise code and description are
        /// joined with " - ", so ("01", "Пример") gives "01 - Пример".
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(Описание))
            {
                return Код;                
            }
            return $"{Код} - {Описание}";
        }
    }
}
