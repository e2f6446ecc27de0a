/*
 * A draggable list item: shows HTML-enabled label text beside an indent column, and turns a
 * mouse-down on any of its parts into BeginDrag with itself as sender.
 */
using System;
using System.Windows.Forms;

namespace Costs.Presentation.View.ОтправкаНаООС
{
    public partial class HtmlPanelControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Starts with an empty handler, so raising it without subscribers doesn't throw.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public event EventHandler BeginDrag = (a, b) => { };

        public HtmlPanelControl()
        {
            InitializeComponent();
            labelОписание.MouseDown += (s, a) => BeginDrag(this, a);
            tableLayoutPanel.MouseDown += (s, a) => BeginDrag(this, a);
            identPanel.MouseDown += (s, a) => BeginDrag(this, a);
        }

        [System.ComponentModel.Browsable(false)]
        public string HtmlText
        {
            get { return labelОписание.Text; }
            set { labelОписание.Text = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public float Ident
        {
            // The indent is the width of the first, absolute-size column.
            get { return tableLayoutPanel.ColumnStyles[0].Width; }
            set { tableLayoutPanel.ColumnStyles[0].Width = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public int MinHeight
        {
            // The auto-sizing layout keeps the item at least as tall as this panel.
            get { return identPanel.Height; }
            set { identPanel.Height = value; }
        }
    }
}
