namespace Costs.Eis.Scheme.Scheme223.Current {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IPurchaseNotice {
        IPurchaseNoticeBody Body { get; }
    }
}
