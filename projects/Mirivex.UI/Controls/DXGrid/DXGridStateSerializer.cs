/*
 * Saves and restores a grid's layout as one XML string, and stores it in a FormConfig under Name
 * through IConfigurable. Saving writes a SerializationState2 root with two children in order:
 * ColumnFilterStates, with one entry per filtered column, and then the DevExpress layout embedded
 * as raw XML under DxLayout. Restoring first applies column order, sort, width and grouping from
 * an older per-column format when that can be read. It then restores the DxLayout content, after
 * adding or updating summary entries for aggregatable columns, and finally clears every column
 * filter and reapplies the saved ones by name. Column wrappers are fetched again from the provider
 * each time they are needed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Mirivex.Clr;
using Mirivex.Controls.Config;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Mirivex.Controls.DXGrid
{
	public class DXGridStateSerializer : IConfigurable
	{
		private readonly ISerializableGrid gridView;
		/// <summary>
		/// Called anew in each pass, so every pass sees the columns as they are at that moment.
		/// </summary>
		private readonly Func<IEnumerable<ColumnWrapper>> columnWrappersProvider;
		private string Name { get; set; }

		public DXGridStateSerializer(ISerializableGrid gridView, Func<IEnumerable<ColumnWrapper>> columnWrappersProvider, string aName)
		{
			this.gridView = gridView;
			this.columnWrappersProvider = columnWrappersProvider;
			Name = aName;
		}

		public string SerializeState()
		{
			var result = new StringBuilder();
			SerializeState(new StringWriter(result));
			return result.ToString();
		}

		private void SerializeState(TextWriter writer)
		{
			using (XmlTextWriter xmlTextWriter = new XmlTextWriter(writer))
			{
				xmlTextWriter.Formatting = Formatting.Indented;
				// DeserializeState looks for this exact root name and ignores any other state.
				xmlTextWriter.WriteStartElement("SerializationState2");
				WriteFilters(xmlTextWriter);
				WriteDxLayout(xmlTextWriter);
				xmlTextWriter.WriteEndElement();
			}
		}

		private void WriteDxLayout(XmlTextWriter xmlTextWriter)
		{
			xmlTextWriter.WriteStartElement("DxLayout");
			using (var stream = new MemoryStream())
			{
				gridView.Columns.View.SaveLayoutToStream(stream);
				// The stream is rewound after saving so the reader starts at the first byte;
				// WriteRaw inserts the layout without escaping, so it becomes child elements that
				// FixDxLayoutNode can parse back.
				stream.Position = 0;
				using (var sr = new StreamReader(stream, Encoding.UTF8))
				{
					xmlTextWriter.WriteRaw(sr.ReadToEnd());
				}
			}
			xmlTextWriter.WriteEndElement();
		}

		private void WriteFilters(XmlTextWriter xmlTextWriter)
		{
			xmlTextWriter.WriteStartElement("ColumnFilterStates");
			foreach (ColumnWrapper columnWrapper in columnWrappersProvider())
				columnWrapper.SerializeColumnFilter(xmlTextWriter);
			xmlTextWriter.WriteEndElement();
		}

		public void DeserializeState(string value)
		{
			var doc = new XmlDocument();
			doc.LoadXml(value);
			var stateNode = doc.SelectSingleNode("/SerializationState2");
			// A string without this root leaves the grid unchanged, but malformed XML still makes
			// LoadXml throw.
			if (stateNode == null)
				return;
			try
			{
				// Any exception from reading the older format is swallowed, so the DevExpress
				// layout and the filters are still applied afterwards.
				DeserializeOld(stateNode);
			}
			catch { }
			var dxLayoutNode = stateNode.SelectSingleNode("./DxLayout");
			if (dxLayoutNode != null)
			{
				dxLayoutNode = FixDxLayoutNode(dxLayoutNode);
				using (var stream = new MemoryStream())
				{
					using (var tw = new StreamWriter(stream, Encoding.UTF8))
					{
						// InnerXml drops the DxLayout wrapper itself; the writer must be flushed
						// before rewinding, or the view would read a stream that is still empty or
						// only partly written.
						tw.WriteLine(dxLayoutNode.InnerXml);
						tw.Flush();
						stream.Position = 0;
						gridView.Columns.View.RestoreLayoutFromStream(stream);
					}
				}
			}
			DeserializeColumnFilters(stateNode);
		}

		private void DeserializeOld(XmlNode stateNode)
		{
			var columns = GridSerializationState.Deserialize(stateNode).ColumnStates.ToArray();
			// Columns are sorted in ascending order of VisibleIndex before assignment, so lower
			// positions are set first.
			foreach (var columnState in columns.StableSort((x, y) => x.VisibleIndex.CompareTo(y.VisibleIndex)))
			{
				var column = gridView.Columns.ColumnByName(columnState.Name);
				if (column != null)
				{
					column.VisibleIndex = columnState.VisibleIndex;
					column.SortOrder = CastSortOrder(columnState.SortOrder);
					column.Width = columnState.Width;
				}
			}
			// The group panel is shown only if at least one saved column has GroupedIndex >= 0;
			// for example, if every column has -1, the panel is hidden.
			var groupIndexChanged = false;
			foreach (var columnState in columns.StableSort((x, y) => x.GroupedIndex.CompareTo(y.GroupedIndex)))
			{
				var column = gridView.Columns.ColumnByName(columnState.Name);
				if (column != null)
				{
					column.GroupIndex = columnState.GroupedIndex;
					groupIndexChanged = groupIndexChanged || columnState.GroupedIndex >= 0;
				}
			}
			gridView.ShowGroupPanel = groupIndexChanged;
		}

		/// <summary>
		/// Maps the WinForms SortOrder onto the DevExpress one; any other value throws, and
		/// DeserializeOld's caller catches that.
		/// </summary>
		private DevExpress.Data.ColumnSortOrder CastSortOrder(SortOrder sortOrder)
		{
			switch (sortOrder)
			{
				case SortOrder.None:
					return DevExpress.Data.ColumnSortOrder.None;
				case SortOrder.Ascending:
					return DevExpress.Data.ColumnSortOrder.Ascending;
				case SortOrder.Descending:
					return DevExpress.Data.ColumnSortOrder.Descending;
				default:
					throw new ArgumentOutOfRangeException("sortOrder");
			}
		}

		private void DeserializeColumnFilters(XmlNode stateNode)
		{
			// Every filter is cleared first, so a column with no saved entry ends up unfiltered
			// instead of keeping its old filter.
			foreach (GridColumn column in gridView.Columns)
				column.ClearFilter();
			// Only ColumnFilterState elements that have a Name attribute are selected, so the Name
			// lookup below always finds the attribute.
			var nodeList = stateNode.SelectNodes("ColumnFilterStates/ColumnFilterState[@Name]");
			if (nodeList == null)
				return;
			var columnWrappers = columnWrappersProvider();
			foreach (XmlNode node in nodeList)
			{
				var name = node.Attributes["Name"];
				// Saved names that match no current column are skipped without error.
				var columnWrapper = columnWrappers.FirstOrDefault(x => x.ColumnName == name.Value);
				if (columnWrapper != null)
					columnWrapper.DeserializeFilter(node);
			}
		}

		private XmlNode FixDxLayoutNode(XmlNode dxLayoutNode)
		{
			// If no column aggregates, the layout is returned untouched without parsing it.
			var aggregatableColumnWrappers = columnWrappersProvider().Where(c => c.Aggregatable).ToArray();
			if (aggregatableColumnWrappers.Length == 0)
				return dxLayoutNode;
			try
			{
				// Round-trips the layout through the DxLayout model; a parse failure, or a missing
				// Columns property, returns the original node instead.
				var s = new XmlSerializer(typeof(DxLayout));
				using (var sr = new StringReader(dxLayoutNode.OuterXml))
				{
					var layout = (DxLayout)s.Deserialize(sr);
					var columnsDxLayoutProperty = layout?.XtraSerializer?.DxLayoutPropertyList?.FirstOrDefault(c => c.Name == "Columns");
					if (columnsDxLayoutProperty == null)
						return dxLayoutNode;
					AddSummaryToColumnsIfNeeded(columnsDxLayoutProperty, aggregatableColumnWrappers);
					using (var sw = new StringWriter())
					{
						// The empty namespace entry stops XmlSerializer from adding xsi and xsd
						// declarations to the root.
						var xmlSerializerNamespaces = new XmlSerializerNamespaces(new[] {XmlQualifiedName.Empty});
						s.Serialize(sw, layout, xmlSerializerNamespaces);
						string layoutXml = sw.ToString();
						var newDxLayoutDoc = new XmlDocument();
						newDxLayoutDoc.LoadXml(layoutXml);
						return newDxLayoutDoc.SelectSingleNode("./DxLayout");
					}
				}
			}
			catch
			{
				return dxLayoutNode;
			}
		}

		private void AddSummaryToColumnsIfNeeded(DxLayoutProperty columnsDxLayoutProperty, ColumnWrapper[] aggregatableColumnWrappers)
		{
			foreach (var aggregatableColumnWrapper in aggregatableColumnWrappers)
			{
				// A column's layout entry is the property that has an inner Name property whose
				// text equals ColumnName; columns missing from the layout are skipped.
				var columnDxLayoutProperty = columnsDxLayoutProperty.DxLayoutPropertyList.FirstOrDefault(c => c.HasInnerPropertyWithText("Name", aggregatableColumnWrapper.ColumnName));
				var aggregatorFormat = aggregatableColumnWrapper.AggregatorFormat;
				if (columnDxLayoutProperty != null)
					ReplaceSummaryFormatIfNeeded(columnDxLayoutProperty, aggregatorFormat);
				// An existing summary only has its format updated, while a column without one gets
				// a new Summary property.
				if (columnDxLayoutProperty != null && !columnDxLayoutProperty.HasInnerProperty("Summary"))
				{
					var summaryProperty = CreateSummaryProperty(aggregatableColumnWrapper.ColumnName, aggregatorFormat);
					columnDxLayoutProperty.DxLayoutPropertyList.Add(summaryProperty);
				}
			}
		}

		private void ReplaceSummaryFormatIfNeeded(DxLayoutProperty dxLayoutProperty, string aggregatorFormat)
		{
			// Only a DisplayFormat found at Summary.Item1 is replaced, and only when it differs
			// from the aggregator's format.
			var displayFormatProperty = dxLayoutProperty.GetInnerPropertyPath(@"Summary.Item1.DisplayFormat");
			if (displayFormatProperty != null && displayFormatProperty.Text != aggregatorFormat)
				displayFormatProperty.Text = aggregatorFormat;
		}

		/// <summary>
		/// Builds Summary &gt; Item1 with Tag, FieldName, SummaryType set to Custom, and
		/// DisplayFormat; for a column named Total, FieldName becomes $UserColumn$Total.
		/// </summary>
		private DxLayoutProperty CreateSummaryProperty(string columnName, string aggregatorFormat)
		{
			var summaryProperty = new DxLayoutProperty { Name = "Summary", IsKey = true, Value = "1" };
			var summaryItem = new DxLayoutProperty { Name = "Item1", IsNull = true, IsKey = true };
			var tag = new DxLayoutProperty { Name = "Tag", IsNull = true };
			var fieldName = new DxLayoutProperty { Name = "FieldName", Text = $"$UserColumn${columnName}" };
			var summaryType = new DxLayoutProperty { Name = "SummaryType", Text = "Custom" };
			var displayFormat = new DxLayoutProperty { Name = "DisplayFormat", Text = aggregatorFormat };
			summaryItem.DxLayoutPropertyList.Add(tag);
			summaryItem.DxLayoutPropertyList.Add(fieldName);
			summaryItem.DxLayoutPropertyList.Add(summaryType);
			summaryItem.DxLayoutPropertyList.Add(displayFormat);
			summaryProperty.DxLayoutPropertyList.Add(summaryItem);
			return summaryProperty;
		}

		#region IConfigurable

		public void WriteToConfig(FormConfig config)
		{
			config.SetValue(Name, SerializeState());
		}

		public void ApplyFromConfig(FormConfig config)
		{
			var stateStr = config.GetValue(Name);
			// When nothing has been stored under Name, the grid keeps its current layout.
			if (stateStr != null)
				DeserializeState(stateStr);
		}

		#endregion IConfigurable
	}

	/// <summary>
	/// XmlSerializer model of the saved layout; on deserialization XmlSerializer ignores elements
	/// and attributes that are not mapped here, so FixDxLayoutNode's round trip carries only these
	/// members.
	/// </summary>
	[XmlRoot("DxLayout")]
	public class DxLayout
	{
		[XmlElement("XtraSerializer")]
		public XtraSerializer XtraSerializer { get; set; } = new XtraSerializer();
	}

	/// <summary>
	/// Maps the version and application attributes and the list of property child elements.
	/// </summary>
	[XmlRoot("XtraSerializer")]
	public class XtraSerializer
	{
		[XmlAttribute("version")]
		public string Version { get; set; }

		[XmlAttribute("application")]
		public string Application { get; set; }

		[XmlElement("property")]
		public List<DxLayoutProperty> DxLayoutPropertyList { get; set; } = new List<DxLayoutProperty>();
	}
}
