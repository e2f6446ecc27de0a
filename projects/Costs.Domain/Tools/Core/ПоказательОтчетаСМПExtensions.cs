/*
 * Marks three report indicators as a group: Оборона_2_1, Кредиты_2_2 and АтомнаяЭнергия_2_4 return
 * true, and every other value returns false.
 */
namespace Costs.Tools.Core
{
    public static class ПоказательОтчетаСМПExtensions
    {
        public static bool НетИнформацииЭЭ(this ПоказательОтчетаСМП self)
        {
            return self == ПоказательОтчетаСМП.Оборона_2_1
                   || self == ПоказательОтчетаСМП.Кредиты_2_2
                   || self == ПоказательОтчетаСМП.АтомнаяЭнергия_2_4;
        }
    }
}
