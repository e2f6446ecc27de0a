namespace Costs.Eis.Scheme.Fz44 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IAccountBudget {
        string INNValue { get; }
        string KPPValue { get; }
        string KBKValue { get; }
        bool CustomerIsAdmin { get; }
    }
}
