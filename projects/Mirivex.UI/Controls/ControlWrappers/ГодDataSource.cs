/*
 * An IntDataSource over a NumericUpDown or SpinEdit that resets to a set year. When none is given,
 * the default is the current year.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Mirivex.Controls.ControlWrappers
{
    public class ГодDataSource: IntDataSource
    {
        /// <summary>
        /// The year is read once, when the object is built, so a form left open across a new year
        /// still resets to the old year.
        /// </summary>
        public ГодDataSource(NumericUpDown  control) : this(control, DateTime.Today.Year)
        {
            
        }
        public ГодDataSource(NumericUpDown  control, int defaultГод) : base(control)
        {
            this.defaultГод = defaultГод;
        }

        public ГодDataSource(SpinEdit spinEdit) : this(spinEdit, DateTime.Today.Year)
        {
            
        }
        public ГодDataSource(SpinEdit spinEdit, int defaultГод) : base(spinEdit)
        {
            this.defaultГод = defaultГод;
        }

        public override void ResetControl()
        {
            Value = defaultГод;
        }
        
        private readonly int defaultГод;
    }
}
