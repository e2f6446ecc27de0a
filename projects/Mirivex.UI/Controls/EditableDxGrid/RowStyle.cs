/*
 * Pairs a row condition with a background colour, held in one StyleInfo created at construction
 * with ForeColor left null.
 */
using System;
using System.Drawing;

namespace Mirivex.Controls.EditableDxGrid
{
    public class RowStyle<T>
    {
        public Func<T, bool> Condition { get; private set; }
        public StyleInfo Style { get; private set; }

        public RowStyle(Func<T, bool> condition, Color color)
        {
            Condition = condition;
            Style = new StyleInfo { BackgroundColor = color };
        }
    }
}
