/*
 * Wraps either an editable property map or a computed map, together with its caption. Each
 * constructor sets only one of the two maps and leaves the other null, so the non-null property
 * tells which kind it holds.
 */
using Mirivex.Clr;

namespace Mirivex.Controls.EditableDxGrid
{
    public class ColumnMapInfo<T>
    {
        public string Caption { get; private set; }

        public IPropertyColumnMap<T> PropertyMap { get; private set; }
        public ICalculativeMap<T> CalculativeMap { get; private set; }

        public ColumnStyle<T> Style { get; set; }

        public ColumnMapInfo(IPropertyColumnMap<T> map)
        {
            Caption = map.ColumnCaption;
            PropertyMap = map;
        }

        public ColumnMapInfo(ICalculativeMap<T> map)
        {
            Caption = map.ColumnCaption;
            CalculativeMap = map;
        }
    }
}
