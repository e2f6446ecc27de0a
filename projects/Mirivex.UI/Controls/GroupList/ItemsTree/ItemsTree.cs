/*
 * Internal contracts for the nodes of an items tree. Each node has a settable parent container,
 * item start and end indices and a group sort index. A node gives per-column aggregations and
 * values, accepts visitors, matches path pieces, OLAP keys, group values or leaves, and compares
 * itself with another node by sort columns.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;

namespace Mirivex.Controls.GroupList.ItemsTree
{
	internal interface ItemsTreeNode
	{
		ItemsTreeNodeContainer Parent { get; set; }

		int Ident { get;}

		int ItemsStart { get; }
		int ItemsEnd { get; }
		int GroupSortIndex { get; }

    	object GetAggregation(Column c);
		object GetValueForCompare(List<Object> items, Column c);
		object GetValueExcel(List<Object> items, Column c);
		string GetValueString(List<Object> items, Column c);

		void Visit(ItemsTreeVisitor visitor);
		TResult Visit<TResult>(ItemsTreeVisitor<TResult> visitor);

		bool EqualsTree(object pathPiece);
		bool EqualsOlapGroup(long primaryKeyValuesMd5);
		bool EqualsGroup(object groupValue);
		bool EqualsLeaf();

		int CompareTo(ItemsTreeNode other, List<Column> sortColumns, List<Object> items);
	}

	internal interface ItemsTreeVisitorPiece<T>
	{
		bool Enter(T item, out object tag);
		void Leave(T item, object tag);
	}

	internal interface ItemsTreeVisitorPiece<T, TResult>
	{
		TResult Visit(T item);
	}
}
