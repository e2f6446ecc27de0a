/*
 * Groups funding sources for a tree view into up to three top-level nodes in fixed order: budget
 * funds, extra-budget funds, and "Другие" for kinds that resolve to Прочие. Each group lists its
 * sources sorted by name. Groups with no members are left out. The optional extra source is
 * appended only to the "Другие" group.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    public class ИсточникиФинансированияTreeBuilder
    {
        /// <summary>
        /// A null or empty input list gives an empty result, and the extra source is then dropped
        /// as well.
        /// </summary>
        public List<TreeNode<ИсточникФинансирования>> GetTree(IList<ИсточникФинансирования> источникиФинансирования, ИсточникФинансирования источникФинансированияExtra=null)
        {
	        var res = new List<TreeNode<ИсточникФинансирования>>();

            // Each group call scans the whole input list again with its own type filter.
            AddTreeNode(res, ПоТипуСредств(источникиФинансирования, ТипСредствБюджета.БюджетныеСредства)); 
            AddTreeNode(res, ПоТипуСредств(источникиФинансирования, ТипСредствБюджета.ВнебюджетныеСредства));
            AddTreeNode(res, БезТипаСредств(источникиФинансирования,источникФинансированияExtra));

            return res;
        }

	    private void AddTreeNode(List<TreeNode<ИсточникФинансирования>> tree, TreeNode<ИсточникФинансирования> node)
	    {
		    // A group with no matching sources comes back as null and is simply skipped.
		    if(node==null)
				return;
		    tree.Add(node);
	    }

	    private TreeNode<ИсточникФинансирования> ПоТипуСредств(IList<ИсточникФинансирования> всеИсточникиФинансирования, ТипСредствБюджета типСредствБюджета)
        {
            if(всеИсточникиФинансирования==null || !всеИсточникиФинансирования.Any())
                return null;
			
            // Each source lands in exactly one group, because ТипБюджетныхСредств maps every kind,
            // including null, to one of the three values.
            var источникиФинансированияТипаСредств =
                всеИсточникиФинансирования.Where(x => x.ВидБюджета.ТипБюджетныхСредств() == типСредствБюджета)
                    .OrderBy(x=> x.Наименование);

            if (источникиФинансированияТипаСредств==null || !источникиФинансированияТипаСредств.Any())
                return null;

            var typeGroup = CreateNodeGroup(типСредствБюджета);            
            AddNodes(typeGroup, источникиФинансированияТипаСредств);
			
			return typeGroup;
            
        }

	    private void AddNodes(TreeNode<ИсточникФинансирования> типСредствБюджетаNode, IEnumerable<ИсточникФинансирования> источники)
	    {
		    foreach (var источникФинансирования in источники)
		    {
			    типСредствБюджетаNode.AddChild(Node(источникФинансирования));
		    }
	    }

	    private TreeNode<ИсточникФинансирования> БезТипаСредств(IList<ИсточникФинансирования> всеИсточникиФинансирования, ИсточникФинансирования источникФинансированияExtra)
	    {
		    if (всеИсточникиФинансирования == null || !всеИсточникиФинансирования.Any())
			    return null;

		    var источникиФинансированияБезТипаСредств =
			    всеИсточникиФинансирования.Where(x => x.ВидБюджета.ТипБюджетныхСредств() == ТипСредствБюджета.Прочие)
				    .OrderBy(x => x.Наименование);

		    if (источникиФинансированияБезТипаСредств==null || !источникиФинансированияБезТипаСредств.Any())
			    return null;

		    var typeNode = CreateNodeGroup("Другие");

		    AddNodes(typeNode, источникиФинансированияБезТипаСредств);

            // The extra source is added after the sorted ones without type filtering. If no source
            // resolves to Прочие, the group is not built and the extra source does not appear at
            // all.
            if(источникФинансированияExtra!=null)
				typeNode.AddChild(Node(источникФинансированияExtra));

			return typeNode;
		}

	    private TreeNode<ИсточникФинансирования> Node(ИсточникФинансирования источникФинансирования)
	    {
		    string name;
		    // The label gets the kind's description in parentheses, for example "Name
		    // (description)". Sources with no kind or with НеУказан show only their name.
		    if (источникФинансирования.ВидБюджета != null && источникФинансирования.ВидБюджета != ВидБюджета.НеУказан)
		    {
			    var видБюджетаName = источникФинансирования.ВидБюджета.GetDescription();
			    name = источникФинансирования.Наименование + $" ({видБюджетаName})";
		    }
		    else
		    {
			    name = источникФинансирования.Наименование;
		    }


			return TreeNode<ИсточникФинансирования>.CreateNode(источникФинансирования, name);
	    }

	    private TreeNode<ИсточникФинансирования> CreateNodeGroup(ТипСредствБюджета типСредствБюджета)
	    {
		    // The group caption is the description of the funds type.
		    return CreateNodeGroup(типСредствБюджета.GetDescription());
	    }

	    private TreeNode<ИсточникФинансирования> CreateNodeGroup(string name)
	    {
		    // Group headers are caption-only fake nodes, shown expanded and bold, so they stand
		    // apart from the source nodes beneath them.
		    var result = TreeNode<ИсточникФинансирования>.CreateFakeNode(name);
		    result.Expanded = true;
		    result.Bold = true;
		    return result;
	    }
	}
}
