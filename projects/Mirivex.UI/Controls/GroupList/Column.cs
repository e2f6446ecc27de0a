/*
 * Layout enums for grid columns, plus delegates that read a row object's comparable value, its
 * list of comparable values or its color, and a handler type for category expansion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Mirivex.Controls.GroupList.Filters;


namespace Mirivex.Controls.GroupList
{
    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom
    }

    public enum Alignment
    {
        Left,
        Center,
        Right
    }

    public enum ColumnPlacement
    {
        Underfined,
        Left,
        Right
    }

	public delegate IComparable ColumnItemValueAccessor(object rowItem);

	public delegate List<IComparable> ColumnHierarhicalItemValueAccessor(object rowItem);

	public delegate Color ColumnColorAccessor(object rowItem);

	public delegate void ColumnCategoryExpandHandler(object sender, ColumnCategoryExpandEventArgs args);
}
