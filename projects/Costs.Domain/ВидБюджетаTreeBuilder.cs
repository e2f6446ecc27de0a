/*
 * Builds the display tree of ВидБюджета values: GetTree returns three roots in order, a leaf for
 * НеЗадан, then bold, expanded group nodes for budget and off-budget funds holding seven and four
 * leaves. Each call creates new nodes.
 */
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using static Mirivex.Domain.Standard_1_2.ВидБюджета;
using static Mirivex.Clr.Standard.Extensions;
using Mirivex.Clr;
using System.Collections.Generic;

namespace Costs.Domain
{
	public class ВидБюджетаTreeBuilder
	{
		public List<TreeNode<ВидБюджетаWrapper>> GetTree()
		{
			return new List<TreeNode<ВидБюджетаWrapper>>
			{
				ТипНеЗадан(),
				БюджетныеСредства(),
				ВнебюджетныеСредства(),
			};
		}
		private TreeNode<ВидБюджетаWrapper> ТипНеЗадан() => Node(НеЗадан);

		private TreeNode<ВидБюджетаWrapper> БюджетныеСредства()
		{
			var group = CreateNodeGroup(ТипСредствБюджета.БюджетныеСредства);
			group.AddChild(Node(ВФБ));
			group.AddChild(Node(ФБ));
			group.AddChild(Node(КБ));
			group.AddChild(Node(МБ));
			group.AddChild(Node(ГВБ));
			group.AddChild(Node(ГБ));
			group.AddChild(Node(СП));
			return group;
		}
		private TreeNode<ВидБюджетаWrapper> ВнебюджетныеСредства()
		{
			var group = CreateNodeGroup(ТипСредствБюджета.ВнебюджетныеСредства);
			group.AddChild(Node(ВБ));
			group.AddChild(Node(ПВ));
			group.AddChild(Node(ПНБ));
			group.AddChild(Node(ТНБ));
			return group;
		}

		/// <summary>
		/// Wraps the value in ВидБюджетаWrapper and labels the node with the value's GetDescription
		/// text.
		/// </summary>
		private TreeNode<ВидБюджетаWrapper> Node(ВидБюджета видБюджета)
		{
			return TreeNode<ВидБюджетаWrapper>.CreateNode(new ВидБюджетаWrapper(видБюджета), видБюджета.GetDescription());
		}

		/// <summary>
		/// Group headers come from CreateFakeNode with just the ТипСредствБюджета description as
		/// label.
		/// </summary>
		private TreeNode<ВидБюджетаWrapper> CreateNodeGroup(ТипСредствБюджета типСредствБюджета)
		{
			var node = TreeNode<ВидБюджетаWrapper>.CreateFakeNode(типСредствБюджета.GetDescription());
			node.Expanded = true;
			node.Bold = true;
			return node;
		}
	}
}
