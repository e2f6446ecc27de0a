/*
 * Returns true when the indicator's underlying integer value is 30 or less.
 */
namespace Costs.Tools.Core
{
    public static class ПоказательОтчетаСМП223Extensions
    {
        public static bool НетИнформацииЭЭ(this ПоказательОтчетаСМП223 self)
        {
            return (int)self <= 30;
        }
    }
}
