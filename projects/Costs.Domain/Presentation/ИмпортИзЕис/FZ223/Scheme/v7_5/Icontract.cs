namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface Icontract {
    }
}
