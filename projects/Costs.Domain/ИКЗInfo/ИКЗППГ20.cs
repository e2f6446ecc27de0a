/*
 * Holds the plan-schedule form of an ИКЗ and converts it to and from text. ToString writes the
 * parts at fixed widths, and Parse reads them back from fixed offsets. НадоМенятьИКЗ compares two
 * instances part by part and builds a message that lists the mismatched digit ranges.
 * РавныБезНомераВРамкахППГ compares all parts except the purchase number inside the plan.
 */
using System.Text;
using Mirivex.Clr;

namespace Costs.Domain.ИКЗInfo
{
    public class ИКЗППГ20 : ИКЗ
    {
        public int НомерЗакупкиВРамкахППГ { get; set; }

        public override string ToString()
        {
            // With no ОКПД, the four ОКПД digits are written as the default "0000".
            string groupОКПД = "0000";

            if (ОКПД.IsNotEmpty())
            {
                groupОКПД = Costs.Decree.Dictionary.ОКПД.GetГруппа(ОКПД).Replace(".", "");
            }

            // The output is a two-digit year, then ИКУ, then the position padded to 4 digits, the
            // purchase number padded to 3, the group and КВР. For example, year 2021, position 7
            // and purchase 0 give "21" + ИКУ + "0007" + "000" + group + КВР.
            return $"{(ГодПубликации % 100).ToString().PadLeft(2, '0')}{ИКУ}{ПорядковыйНомерВПГ.ToString().PadLeft(4, '0')}{НомерЗакупкиВРамкахППГ.ToString().PadLeft(3, '0')}{groupОКПД}{КВР}";
        }

        /// <summary>
        /// Hides the base Parse. A null or unparsable code gives a blank instance instead of
        /// throwing.
        /// </summary>
        public new static ИКЗППГ20 Parse(string code)
        {
            if (code == null || !IsParsableИКЗ(code))
            {
                return new ИКЗППГ20();
            }

            return new ИКЗППГ20()
            {
                ГодПубликации = int.Parse(code.Substring(0, 2)) + 2000,
                ИКУ = code.Substring(2, 20),
                ПорядковыйНомерВПГ = int.Parse(code.Substring(22, 4)),
                НомерЗакупкиВРамкахППГ = int.Parse(code.Substring(26, 3)),
                ОКПД = code.Substring(29, 2) + "." + code.Substring(31, 2) + ".00.000",
                КВР = code.Substring(33, 3),
            };
        }

        /// <summary>
        /// A result with validation errors renders as an empty string, and that string is what gets
        /// parsed here.
        /// </summary>
        public static ИКЗППГ20 Parse(РезультатФормированияИКЗ икз)
        {
            return ИКЗППГ20.Parse(икз.ToString());
        }

        /// <summary>
        /// When a registry number exists, this returns Equal true at once and leaves Message unset.
        /// Otherwise Message is empty if every part matches.
        /// </summary>
        public ИКЗCompareResult НадоМенятьИКЗ(ИКЗППГ20 other, bool естьРеестровыйНомер)
        {
            var result = new ИКЗCompareResult()
            {
                Equal = true
            };

            if (естьРеестровыйНомер)
            {
                return result;
            }

            var builder = new StringBuilder();

            if (this.ГодПубликации != other.ГодПубликации)
            {
                builder.AppendLine("1-2 разряды ИКЗ противоречат значению в поле Год");
                result.Equal = false;
            }

            if (!string.Equals(this.ИКУ, other.ИКУ))
            {
                builder.AppendLine("3-22 разряды ИКЗ противоречат ИКУ заказчика");
                result.Equal = false;
            }

            if (this.ПорядковыйНомерВПГ != other.ПорядковыйНомерВПГ)
            {
                builder.AppendLine("23-26 разряды ИКЗ противоречат значению в поле Порядковый номер");
                result.Equal = false;
            }

            if (this.НомерЗакупкиВРамкахППГ != other.НомерЗакупкиВРамкахППГ)
            {
                builder.AppendLine("27-29 разряды ИКЗ противоречат правилам формирования ИКЗ");
                result.Equal = false;
            }

            if (this.ОКПД != other.ОКПД)
            {
                builder.AppendLine("30-33 разряды ИКЗ противоречат списку ОКПД2");
                result.Equal = false;
            }

            if (this.КВР != other.КВР)
            {
                builder.AppendLine("34-36 разряды ИКЗ противоречат списку КВР");
                result.Equal = false;
            }

            // The closing question is added only when at least one part differs.
            if (!result.Equal)
            {
                builder.AppendLine();
                builder.AppendLine("Изменить ИКЗ с учетом составляющих?");
            }

            result.Message = builder.ToString();

            return result;
        }

        public static bool РавныБезНомераВРамкахППГ(string x, string y)
        {
            var икзX = ИКЗППГ20.Parse(x);
            var икзY = ИКЗППГ20.Parse(y);

            return РавныБезНомераВРамкахППГ(икзX, икзY);
        }

        /// <summary>
        /// НомерЗакупкиВРамкахППГ is deliberately left out of this comparison.
        /// </summary>
        public static bool РавныБезНомераВРамкахППГ(ИКЗППГ20 x, ИКЗППГ20 y)
        {
            return x.ГодПубликации == y.ГодПубликации && x.ИКУ == y.ИКУ && x.ПорядковыйНомерВПГ == y.ПорядковыйНомерВПГ && x.ОКПД == y.ОКПД && x.КВР == y.КВР;
        }
    }
}
