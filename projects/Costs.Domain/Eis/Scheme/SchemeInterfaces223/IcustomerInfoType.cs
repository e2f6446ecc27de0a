namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IcustomerInfoType {
        SchemeInterfaces223.IcustomerMainInfoType mainInfo { get; }
    }
}
