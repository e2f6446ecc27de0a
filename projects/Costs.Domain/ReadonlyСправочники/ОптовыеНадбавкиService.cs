using System;
using System.Collections.Generic;
using System.Linq;

using Costs.Decree.Dictionary.ОптовыеНадбавки;

namespace Costs.Domain.ReadonlyСправочники
{
    /// <summary>
    /// Предельные оптовые надбавки к ценам лекарственных препаратов, narrowed step by step:
    /// НаДату, ПоКодуРегиона, ПоЦене, then GetРазмерНадбавки gives the size, %.
    /// </summary>
    public interface IОптоваяНадбавкаService
    {
        IОптоваяНадбавкаService НаДату(DateTime дата);

        IОптоваяНадбавкаService ПоКодуРегиона(string кодРегиона);

        /// <summary>
        /// Keeps the bands the price without VAT falls in (from ЦенаОт, exclusive, up to ЦенаДо, inclusive).
        /// </summary>
        IОптоваяНадбавкаService ПоЦене(decimal цена);

        /// <summary>
        /// The size of the first band left from the narcotic list or from the general one; null when none is left.
        /// </summary>
        decimal? GetРазмерНадбавки(bool наркотики);
    }

    /// <summary>
    /// Holds both markup lists (general and narcotic) as the embedded data reader gives them.
    /// </summary>
    public class ОптовыеНадбавкиService : IОптоваяНадбавкаService
    {
        private readonly IList<IОптоваяНадбавка> _надбавки;
        private readonly IList<IОптоваяНадбавка> _надбавкиНаркотики;

        private ОптовыеНадбавкиService(IEnumerable<IОптоваяНадбавка> надбавки, IEnumerable<IОптоваяНадбавка> надбавкиНаркотики)
        {
            _надбавки = (надбавки ?? Enumerable.Empty<IОптоваяНадбавка>()).ToList();
            _надбавкиНаркотики = (надбавкиНаркотики ?? Enumerable.Empty<IОптоваяНадбавка>()).ToList();
        }

        public static ОптовыеНадбавкиService WithОптовыеНадбавки(IEnumerable<IОптоваяНадбавка> надбавки, IEnumerable<IОптоваяНадбавка> надбавкиНаркотики)
        {
            return new ОптовыеНадбавкиService(надбавки, надбавкиНаркотики);
        }

        public IОптоваяНадбавкаService Instance()
        {
            return this;
        }

        public IОптоваяНадбавкаService НаДату(DateTime дата)
        {
            return Where(x => (x.ДатаНачала == null || x.ДатаНачала.Value.Date <= дата.Date)
                              && (x.ДатаОкончания == null || дата.Date <= x.ДатаОкончания.Value.Date));
        }

        public IОптоваяНадбавкаService ПоКодуРегиона(string кодРегиона)
        {
            return Where(x => x.КодРегиона == кодРегиона);
        }

        public IОптоваяНадбавкаService ПоЦене(decimal цена)
        {
            return Where(x => (x.ЦенаОт == null || цена > x.ЦенаОт.Value)
                              && (x.ЦенаДо == null || цена <= x.ЦенаДо.Value));
        }

        public decimal? GetРазмерНадбавки(bool наркотики)
        {
            return (наркотики ? _надбавкиНаркотики : _надбавки).Select(x => (decimal?)x.Размер).FirstOrDefault();
        }

        private ОптовыеНадбавкиService Where(Func<IОптоваяНадбавка, bool> predicate)
        {
            return new ОптовыеНадбавкиService(_надбавки.Where(predicate), _надбавкиНаркотики.Where(predicate));
        }
    }
}
