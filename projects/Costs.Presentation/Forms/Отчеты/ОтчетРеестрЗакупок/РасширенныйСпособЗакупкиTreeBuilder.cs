/*
 * Builds the procurement-method tree offered in the register report. It asks a wrapped
 * СпособЗакупкиTreeBuilder for its tree in РедактированиеЗакупки mode and copies it node by node
 * into РасширенныйСпособЗакупки nodes, keeping texts and order. Children are converted before
 * their parent is modified, so the parent check sees the converted child list. Each source leaf
 * whose method is ЕдинственныйПоставщик under ФЗ_44 gains three extra children that split it by
 * contract base. РеестрЗакупокReportGenerator later reads these base settings to filter purchases.
 */
using System.Collections.Generic;
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
	public class РасширенныйСпособЗакупкиTreeBuilder
	{
        /// <summary>
        /// Created in the constructor from the same three arguments and used only to fetch the
        /// source tree.
        /// </summary>
        private readonly СпособЗакупкиTreeBuilder способЗакупкиTreeBuilder;

        public РасширенныйСпособЗакупкиTreeBuilder(IDescriptionProvider< СпособЗакупки > способЗакупкиDescriptionProvider, Закон? используемыйЗакон, IСпособЗакупкиService способЗакупкиService)
	    {
	        способЗакупкиTreeBuilder = new СпособЗакупкиTreeBuilder(способЗакупкиDescriptionProvider, используемыйЗакон, способЗакупкиService);
		}

	    public List<TreeNode<РасширенныйСпособЗакупки>> GetРасширенныйСпособЗакупкиTree()
	    {
	        // The mode is fixed here, so the report always starts from the tree used when editing
	        // a purchase.
	        var исходноеДерево = способЗакупкиTreeBuilder.GetСпособЗакупкиTreeBuilder(СпособыЗакупкиTreeMode.РедактированиеЗакупки);
	        return ConvertList(исходноеДерево);
	    }

	    /// <summary>
	    /// Keeps source order; an empty list gives an empty list, which also ends the recursion at
	    /// leaves.
	    /// </summary>
	    private List<TreeNode<РасширенныйСпособЗакупки>> ConvertList(List<TreeNode<СпособЗакупки>> src)
	    {
	        var res = new List<TreeNode<РасширенныйСпособЗакупки>>();

	        foreach (var node in src)
	        {
	            res.Add(ConvertNode(node));
	        }

	        return res;
	    }

	    private TreeNode<РасширенныйСпособЗакупки> ConvertNode(TreeNode<СпособЗакупки> n)
	    {
	        // Nodes without a Value, such as grouping nodes, become fake nodes with the same text,
	        // so they carry no method to match against.
	        var newNode = n.Value != null ? TreeNode<РасширенныйСпособЗакупки>.CreateNode(new РасширенныйСпособЗакупки(n.Value), n.Text) :
	                                        TreeNode<РасширенныйСпособЗакупки>.CreateFakeNode(n.Text);
	        // Recurses through ConvertList, so the copy has the same depth as the source tree.
	        newNode.Childs.AddRange(ConvertList(n.Childs));

	        // Runs after the children are attached, so a node counts as a leaf only if it had no
	        // children in the source; the three nodes it adds are never passed through
	        // NodeModifier again.
	        NodeModifier(newNode);
	        
            return newNode;
	    }

	    private void NodeModifier(TreeNode<РасширенныйСпособЗакупки> node)
	    {
	        // The null checks guard fake nodes and wrappers without a method before the method's
	        // type and law are read.
	        if (node.Childs.Count == 0 
                && node.Value != null 
                && node.Value.СпособЗакупки != null
	            && node.Value.СпособЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик
	            && node.Value.СпособЗакупки.Закон == Закон.ФЗ_44)
	        {
	            // Each added child wraps the same СпособЗакупки as its parent and fixes one base,
	            // so a purchase matches it only with exactly that base.
	            node.AddChild(TreeNode<РасширенныйСпособЗакупки>.CreateNode(
	                                new РасширенныйСпособЗакупки(node.Value.СпособЗакупки)
	                                {
	                                    ОснованиеЗаключенияКонтрактаСЕп = ОснованиеЗаключенияКонтрактаЕП.ЗакупкиДо600
	                                },
	                                "Малый объем до 600 т.р. (п. 4)"));

	            node.AddChild(TreeNode<РасширенныйСпособЗакупки>.CreateNode(
	                                new РасширенныйСпособЗакупки(node.Value.СпособЗакупки)
	                                {
	                                    ОснованиеЗаключенияКонтрактаСЕп = ОснованиеЗаключенияКонтрактаЕП.ЗакупкиУчрежденийКультурыДо600
	                                },
	                                "Малый объем до 600 т.р. (п. 5)"));

	            // This child sets only an exclusion list of the two bases above, so in the
	            // generator it matches single-supplier purchases whose base is neither of them.
	            node.AddChild(TreeNode<РасширенныйСпособЗакупки>.CreateNode(
	                                new РасширенныйСпособЗакупки(node.Value.СпособЗакупки)
	                                {
	                                    ExceptОснованияЗаключенияКонтрактаСЕп = new []
	                                                                            {
	                                                                                ОснованиеЗаключенияКонтрактаЕП.ЗакупкиДо600,
	                                                                                ОснованиеЗаключенияКонтрактаЕП.ЗакупкиУчрежденийКультурыДо600
	                                                                            }
	                                },
	                                "Другие основания"));
	        }
	    }
    }
}
