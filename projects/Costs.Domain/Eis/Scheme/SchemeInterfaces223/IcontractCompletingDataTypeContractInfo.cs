namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IcontractCompletingDataTypeContractInfo {
        string guid { get; }
        string name { get; }
        string agencyName { get; }
        string supplierName { get; }
        string lotInfo { get; }
        System.DateTime contractDate { get; }
    }
}
