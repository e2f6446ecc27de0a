namespace Costs.Eis.Scheme.Fz44 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IPurchaseResponsibleProvider {
        string FullName { get; }
        string Inn { get; }
        string Kpp { get; }
        string Regnum { get; }
    }
}
