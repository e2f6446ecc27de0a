/*
 * Pairs a column caption with a row condition and a background colour.
 * DomainObjectRow.GetCellStyle applies the first match, and the single StyleInfo is returned for
 * every matching cell.
 */
using System;
using System.Drawing;

namespace Mirivex.Controls.EditableDxGrid
{
    public class ColumnStyle<T>
    {
        public string ColumnCaption { get; private set; }
        public Func<T, bool> Condition { get; private set; }
        public StyleInfo Style { get; private set; }

        public ColumnStyle(string columnCaption, Func<T, bool> condition, Color color)
        {
            ColumnCaption = columnCaption;
            Condition = condition;
            Style = new StyleInfo { BackgroundColor = color };
        }
    }
}
