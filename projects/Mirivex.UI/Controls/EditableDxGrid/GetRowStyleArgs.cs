/*
 * Event arguments for row and cell styling and for vetoing an editor. Each carries the row object,
 * and the cell ones add the column caption. The mutable Style or Cancel holds the handler's
 * answer.
 */
using System;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid
{
    public class GetRowStyleArgs : EventArgs
    {
        /// <summary>
        /// Null until a handler assigns a style.
        /// </summary>
        public StyleInfo Style { set; get; }
        public object RowObject { get; private set; }

        public GetRowStyleArgs(object rowObject)
        {
            RowObject = rowObject;
        }
    }

    public class GetCellStyleArgs : GetRowStyleArgs
    {
        public string Caption { get; private set; }

        public GetCellStyleArgs(object rowObject, string caption)
            : base(rowObject)
        {
            Caption = caption;
        }
    }

    public class CancelShowEditorArgs : EventArgs
    {
        public string Caption { get; private set; }
        public object RowObject { get; private set; }
        public bool Cancel { get; set; }

        public CancelShowEditorArgs(object rowObject, string caption)
        {
            RowObject = rowObject;
            Caption = caption;
        }
    }
}
