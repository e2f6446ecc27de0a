namespace Mirivex.Presentation
{
    /// <summary>
    /// A classifier presenter that both picks items as a lookup and lets the user switch to the
    /// full classifier (what a single-select classifier control asks its factory for).
    /// </summary>
    public interface IКлассификаторСЛукапомИПереключениемPresenter : IКлассификаторСЛукапомPresenter, IКлассификаторСПереключениемPresenter
    {
    }
}
