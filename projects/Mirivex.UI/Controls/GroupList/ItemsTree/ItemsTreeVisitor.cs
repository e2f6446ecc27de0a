namespace Mirivex.Controls.GroupList.ItemsTree
{
    /// <summary>
    /// Visitors of the items tree (written from their callers): each node casts the visitor to the
    /// piece for its own type.
    /// </summary>
    internal interface ItemsTreeVisitor { }

    internal interface ItemsTreeVisitor<TResult> { }
}

// namespaces the tree's files name in their usings; nothing in them is called
namespace Mirivex.Clr.Collections.Generic { }
namespace Mirivex.Clr.GeneratedEquals { }
