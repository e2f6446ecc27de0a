using System;

namespace Costs.Domain
{
    /// <summary>
    /// A calendar date without time of day (the time part of the value it is made from is dropped).
    /// </summary>
    public sealed class Дата
    {
        private Дата(DateTime значение)
        {
            Значение = значение.Date;
        }

        public DateTime Значение { get; }

        public static Дата Создать(DateTime значение) => new Дата(значение);

        public override string ToString() => Значение.ToString("dd.MM.yyyy");
    }
}
