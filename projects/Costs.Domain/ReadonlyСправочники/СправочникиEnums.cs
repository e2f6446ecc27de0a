/*
 * Reference-data enums for ОКАТО levels and for the kinds of unit-of-measure tree node.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ReadonlyСправочники
{
    /// <summary>
    /// НеОпределен is -1 with an empty Description, outside the explicit 1 to 6 range; no member is
    /// 0, so default(УровеньОКАТО) is unnamed.
    /// </summary>
    public enum УровеньОКАТО
    {
        [Description("")]
        НеОпределен = -1,
        [Description("сельское поселение")]
        СельскоеПоселение = 1,
        [Description("городской округ")]
        ГородскойОкруг = 2,
        [Description("субъект Российской Федерации")]
        СубъектРФ = 3,
        [Description("муниципальный район")]
        МуниципальныйРайон = 4,
        [Description("городское поселение")]
        ГородскоеПоселение = 5,
        [Description("внутригородское муниципальное образование")]
        ВнутригородскоеМуниципальноеОбразование = 6
    }

    /// <summary>
    /// Implicit values give ЕдиницаИзмерения 0 and Группа 1.
    /// </summary>
    public enum ЕдиницаИзмеренияTreeElementType
    {
        ЕдиницаИзмерения,
        Группа
    }
}
