namespace Costs.Domain
{
    /// <summary>
    /// Описывает класс, который имеет обощенный КлассификаторКода
    /// </summary>
    public interface IEntityWithКлассификаторКода
    {
        /// <summary>
        /// Read-only: nothing here lets callers change the classifier or either code.
        /// </summary>
        КлассификаторКода КлассификаторКода { get; }

        /// <summary>
        /// Код КТРУ
        /// </summary>
        string КТРУ { get; }

        /// <summary>
        /// Код ОКПД
        /// </summary>
        string ОКПД { get; }
    }
}
