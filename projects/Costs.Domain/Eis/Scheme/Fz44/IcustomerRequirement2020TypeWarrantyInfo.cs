namespace Costs.Eis.Scheme.Fz44 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IcustomerRequirement2020TypeWarrantyInfo {
        string warrantyServiceRequirement { get; }
        string manufacturersWarrantyRequirement { get; }
        string warrantyTerm { get; }
    }
}
