namespace Mirivex.Clr
{
    /// <summary>
    /// Item of a tree whose items know their parent; a root has none.
    /// </summary>
    public interface IHierarchyItem
    {
        IHierarchyItem Parent { get; }
    }
}
