namespace Costs.Eis.Scheme.Fz44 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IProtocol2020 {
        protocol2020CommonInfoType commonInfo { get; }
        long id { get; }
        bool idSpecified { get; }
    }
}
