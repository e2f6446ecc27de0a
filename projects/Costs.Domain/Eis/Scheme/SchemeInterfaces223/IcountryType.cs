namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IcountryType {
        string name { get; }

        string digitalCode { get; }

    }
}
