/*
 * Exposes an entity's classifier code alongside its classification codes.
 */
namespace Costs.Domain
{
    public interface IEntityWithКлассификаторКода
    {
        КлассификаторКода КлассификаторКода { get; }

        string КТРУ { get; }

        string ОКПД { get; }
    }
}
