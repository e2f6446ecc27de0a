namespace Costs.Eis.Scheme.Fz44 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IPaymentInfo {
        string amount { get; }
        double part { get; }
        bool partSpecified { get; }
        string procedureInfo { get; }
        string bik { get; }
        string settlementAccount { get; }
        string personalAccount { get; }
        string receiptCode { get; }
    }
}
