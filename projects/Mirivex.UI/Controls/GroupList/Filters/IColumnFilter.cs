/*
 * A filter over row objects that a grid column can show near itself, save to and load from XML,
 * clear, and enable or disable. It is fed value accessors and items through write-only properties.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

using Mirivex.Clr.Filters;

namespace Mirivex.Controls.GroupList.Filters
{
    public interface IColumnFilter : IFilter<object>
    {
        void Show(Point near, int columnWidth);
        void Serialize(XmlTextWriter tw);
        void DeSerialize(XmlNode node);
        void Clear();

        bool Enabled { get; set; }

        event OnFilterChangedEvent FilterChanged;

        ColumnItemValueAccessor ColumnItemValueAccessor { set; }

        ColumnHierarhicalItemValueAccessor ColumnHierarhicalItemAccessor { set; }
        IEnumerable<object> Items { set; }

        IColumnFilter CreateEmptyCopy();
    }
}
