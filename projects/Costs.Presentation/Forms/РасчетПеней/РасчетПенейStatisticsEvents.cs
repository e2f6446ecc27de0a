using Costs.Statistic;

namespace Costs.Presentation.Forms.РасчетПеней
{
    /// <summary>
    /// Statistics of the penalty calculation: the calculation report was printed.
    /// </summary>
    public class Print : StatisticsEventBase
    {
        public override string GetCategory() => "РасчетПеней";
    }
}
