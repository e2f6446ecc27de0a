namespace Costs.Eis.Scheme.Fz44 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IZfcsDrugsDosageInfo {
        string dosageName { get; }

        zfcs_OKEIRef dosageOKEI { get; }

        decimal dosageValue { get; }

    }
}
