/*
 * Unit of an advance size: none, rubles or percent; Нет is the default.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ
{
    public enum ЕдиницаИзмеренияРазмераАванса
    {
        [Description("Нет")]
        Нет,

        [Description("Руб.")]
        Рубли,

        [Description("%")]
        Проценты,
    }
}
