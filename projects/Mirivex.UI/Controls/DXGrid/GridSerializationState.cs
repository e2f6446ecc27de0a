/*
 * Turns a saved XML node into a list of column states, one per ColumnState element that has a
 * Name, with a default for each attribute that is missing or does not parse. A null node gives an
 * empty state, never null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace Mirivex.Controls.DXGrid
{
	/// <summary>
	/// The older per-column grid state that DXGridStateSerializer still reads from a saved
	/// SerializationState2 node: ColumnStates/ColumnState elements with the column's Name,
	/// VisibleIndex, SortOrder, Width and GroupedIndex as attributes.
	/// </summary>
	public class GridSerializationState
	{
		public List<ColumnState> ColumnStates { get; } = new List<ColumnState>();

		public static GridSerializationState Deserialize(XmlNode stateNode)
		{
			var result = new GridSerializationState();
			// The [@Name] filter skips nameless elements, so reading the Name attribute below
			// cannot fail.
			var nodes = stateNode?.SelectNodes("ColumnStates/ColumnState[@Name]");
			if (nodes == null)
				return result;
			foreach (XmlNode node in nodes)
			{
				result.ColumnStates.Add(new ColumnState
				{
					Name = node.Attributes["Name"].Value,
					VisibleIndex = ReadInt(node, "VisibleIndex", -1),
					SortOrder = ReadSortOrder(node),
					Width = ReadInt(node, "Width", 75),
					GroupedIndex = ReadInt(node, "GroupedIndex", -1)
				});
			}
			return result;
		}

		private static int ReadInt(XmlNode node, string name, int defaultValue)
		{
			var value = node.Attributes[name]?.Value;
			// Only plain integers parse; a missing attribute or text such as "abc" gives the
			// default, so an unreadable Width becomes 75.
			return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : defaultValue;
		}

		private static SortOrder ReadSortOrder(XmlNode node)
		{
			var value = node.Attributes["SortOrder"]?.Value;
			// Accepts the enum's names, matched case-sensitively, or a number; anything else gives
			// None.
			return Enum.TryParse(value, out SortOrder result) ? result : SortOrder.None;
		}

		public class ColumnState
		{
			public string Name { get; set; }
			public int VisibleIndex { get; set; }
			public SortOrder SortOrder { get; set; }
			public int Width { get; set; }
			public int GroupedIndex { get; set; }
		}
	}
}
