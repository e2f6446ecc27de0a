namespace Costs.Decree.Dictionary.Interfaces
{
    /// <summary>
    /// Элемент справочника (классификатора): код, описание, код родителя и признак актуальности.
    /// </summary>
    public interface IЭлементСправочника
    {
        string Код { get; }

        string Описание { get; }

        /// <summary>
        /// Null or empty for a top-level element.
        /// </summary>
        string КодРодителя { get; }

        /// <summary>
        /// False for a retired element that is kept only for old documents.
        /// </summary>
        bool Актуален { get; }
    }
}
