/*
 * Describes a grid for export as columns, each with a name and a format, and rows carrying Ident
 * and a list of values. Rows take an IGridVisitor through Accept, so an exporter can write
 * ordinary, group and summary rows differently through the three Visit methods. Group and summary
 * rows add a GroupValue string.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Controls.GroupList.ExportGrid
{
    /// <summary>
    /// Обьект который может принимать посетителя
    /// </summary>
    public interface IGridRow
    {
        int Ident { get; }
        List<Object> Values { get; }
        void Accept(IGridVisitor visitor);
    }

    public interface IGrid
    {
        List<IGridRow> Rows { get; }
        List<IGridColumn> Columns { get; }

        int ColumnsCount { get; }
    }

    public enum GridColumnFormat
    {
        Integer,
        SpaceSeparatedDecimal2,
        Custom,
        ShortDate
    }

    public interface IGridColumn
    {
        string Name { get; }

        GridColumnFormat Format { get; }
    }

    /// <summary>
    /// Пользуемый в Accept
    /// </summary>
    public interface IGridVisitor
    {
        void VisitOrdinaryRow(IGridRow row);
        void VisitGroupRow(IGridGroupRow row);
        void VisitSummaryRow(IGridSummaryRow row);
    }

    public interface IGridGroupRow : IGridRow
    {
        String GroupValue { get; }
    }

    public interface IGridSummaryRow : IGridRow
    {
        String GroupValue { get; }
    }
}
