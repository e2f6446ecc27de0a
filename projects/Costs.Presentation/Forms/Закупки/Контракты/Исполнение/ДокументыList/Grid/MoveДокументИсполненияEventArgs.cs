/*
 * Event data for moving a document row: RowToMove is the row being moved and GroupRepresentative
 * is a row standing for its group.
 */
using System;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Grid
{
    internal class MoveДокументИсполненияEventArgs : EventArgs
    {
        public ДокументИсполненияRowViewModel RowToMove
        {
            get;set;
        }

        public ДокументИсполненияRowViewModel GroupRepresentative
        {
            get; set;
        }
    }
}
