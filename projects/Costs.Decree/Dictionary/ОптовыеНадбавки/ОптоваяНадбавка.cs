using System;

namespace Costs.Decree.Dictionary.ОптовыеНадбавки
{
    /// <summary>
    /// Предельная оптовая надбавка к цене лекарственного препарата, set by a region for a price band
    /// (the price without VAT from ЦенаОт, exclusive, up to ЦенаДо, inclusive) for a period of time.
    /// </summary>
    public interface IОптоваяНадбавка
    {
        string КодРегиона { get; }

        DateTime? ДатаНачала { get; }

        DateTime? ДатаОкончания { get; }

        decimal? ЦенаОт { get; }

        decimal? ЦенаДо { get; }

        /// <summary>
        /// Размер надбавки, %.
        /// </summary>
        decimal Размер { get; }
    }

    /// <summary>
    /// Надбавка for medicines in general, as read from the embedded ОптовыеНадбавки.json.
    /// </summary>
    public class ОптоваяНадбавка : IОптоваяНадбавка
    {
        public string КодРегиона { get; set; }
        public DateTime? ДатаНачала { get; set; }
        public DateTime? ДатаОкончания { get; set; }
        public decimal? ЦенаОт { get; set; }
        public decimal? ЦенаДо { get; set; }
        public decimal Размер { get; set; }
    }

    /// <summary>
    /// Надбавка for narcotic and psychotropic medicines, as read from the embedded ОптовыеНадбавки.json.
    /// </summary>
    public class ОптоваяНадбавкаНаркотики : IОптоваяНадбавка
    {
        public string КодРегиона { get; set; }
        public DateTime? ДатаНачала { get; set; }
        public DateTime? ДатаОкончания { get; set; }
        public decimal? ЦенаОт { get; set; }
        public decimal? ЦенаДо { get; set; }
        public decimal Размер { get; set; }
    }
}
