/*
 * Rescales a list of money amounts to a new total while keeping their proportions, rounding each
 * share to two decimals; an empty or zero-sum list comes back as an unchanged copy.
 */
using System.Collections.Generic;
using System.Linq;

namespace Costs.Infrastructure
{
    public class MoneyListTransformer
    {
        public List<decimal> ToNewTotalSumSavingProportions(List<decimal> moneyList, decimal newTotalSum)
        {
            if (moneyList == null) throw new System.ArgumentNullException(nameof(moneyList));

            var totalSum = moneyList.Sum();
            if (totalSum == 0)
                return new List<decimal>(moneyList);

            var koef = newTotalSum / totalSum;
            var retVal = moneyList.Select(t => System.Math.Round(t * koef, 2, System.MidpointRounding.AwayFromZero)).ToList();

            // остаток от округления копеек сохраняем в первый элемент
            retVal[0] += newTotalSum - retVal.Sum();

            return retVal;
        }
    }
}
