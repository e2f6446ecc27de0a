/*
 * Specializes the tree lookup data source for funding sources. It wires in a comparer that treats
 * nodes as equal by Наименование rather than by reference.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.View.Controls;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.DataSources
{
    public class ИсточникФинансированияDataSource : TreeComboLookupDataSource<ИсточникФинансирования>
    {
        /// <summary>
        /// Two nulls are equal, and one null against a non-null is not. For two objects, both names
        /// null counts as equal, one null name as unequal, and otherwise the string Equals decides.
        /// For example, two distinct instances both named "A" match. A null name hashes to 0, which
        /// keeps it consistent with this equality.
        /// </summary>
        private static IEqualityComparer<ИсточникФинансирования> equalityComparer = 
            new MirivexLambdaEqualityComparer<ИсточникФинансирования>(x => x.Наименование?.GetHashCode() ?? 0, 
                (x, y) => ReferenceEquals(x, null) && ReferenceEquals(y, null)
                ? true
                : !ReferenceEquals(x, null) && !ReferenceEquals(y, null)
                    ? x.Наименование != null || y.Наименование != null
                        ? x.Наименование != null && y.Наименование != null
                            ? !ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Наименование.Equals(y.Наименование)
                            : false
                        : true
                    : false
                );
        public ИсточникФинансированияDataSource(ИсточникФинансированияLookupControl lookupControl, 
            Func<List<TreeNode<ИсточникФинансирования>>> treeNodesProvider, 
            Func<IDictionaryPresenter<ИсточникФинансирования>> dictionaryProvider,
            Func<ИсточникФинансирования, List<TreeNode<ИсточникФинансирования>>> treeNodesEmbedder = null)
            : base(lookupControl, treeNodesProvider, dictionaryProvider, nodeEqualityComparer: equalityComparer, treeNodesEmbedder: treeNodesEmbedder) { }
    }
}
