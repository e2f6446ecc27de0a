namespace Costs.Eis.Scheme.Fz44 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface ITenderPlanInfoType {
        string PlanNumber { get; }

        string PositionNumber { get; }

        Costs.Domain.Закупки.ТипПланаГрафика ТипПГ { get; }

    }
}
