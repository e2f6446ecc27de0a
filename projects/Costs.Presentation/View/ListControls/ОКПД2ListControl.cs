/*
 * Grid list control for imported ОКПД2ППГ20 values; the constructor sets up designer components
 * first, then builds two text columns, code and name, read from each list element's Element.
 */
using System.ComponentModel;
using Costs.Domain.ПГ20;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    // ReSharper disable once InconsistentNaming
    public class ОКПД2ListControl : DXValueObjectImportedListControlWithExcel<ОКПД2ППГ20>
    {
        private IContainer components;

        public ОКПД2ListControl() : base(true)
        {
            InitializeComponent();
            InitGrid(new ColumnBuilder<ListElement<ОКПД2ППГ20>>()
                .String("ОКПД2", x => x.Element.Код)
                .String("Наименование", x => x.Element.Название)
            );
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true, and always lets the base
        /// class finish its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
