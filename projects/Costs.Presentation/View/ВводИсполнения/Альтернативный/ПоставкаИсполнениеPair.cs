/*
 * Pairs a delivery document with its execution information and a document type name for display.
 * ToString formats it as type, number and short date, and equality compares the Id of each part.
 */
using Costs.Domain.Контракты;

namespace Costs.Presentation.View.ВводИсполнения.Альтернативный
{
    public class ПоставкаИсполнениеPair
    {
        public ДокументОПоставке Поставка;
        public string НазваниеТипаДокумента;
        public ИнформацияОбИсполнении Исполнение;

        public override string ToString()
        {
            // Throws if Поставка is null; {2:d} uses the current culture's short date format.
            return string.Format("{0} № {1} от {2:d}", НазваниеТипаДокумента, Поставка.НомерДокумента, Поставка.Дата);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ПоставкаИсполнениеPair;
            if (other == null)
                return Equals(this, null);

            // A part that is null on both sides counts as equal, because Equals(null, null) is
            // true.
            return Equals(Поставка?.Id, other.Поставка?.Id) && Equals(Исполнение?.Id, other.Исполнение?.Id);
        }

        public override int GetHashCode()
        {
            return (Поставка?.GetHashCode() ?? 0) + (Исполнение?.GetHashCode() ?? 0);
        }
    }
}
