namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    /// <summary>The 223-FZ scheme version a document was read with.</summary>
    public enum SchemeVersion {
        v7_5,
        v8_3,
        Current,
    }
}
