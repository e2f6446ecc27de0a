/*
 * User control docked full with one editable stage grid, which it exposes to callers.
 */
using Mirivex.Controls;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public partial class ПериодИсполненияControl : UserControlBase
    {
        public ПериодИсполненияControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the live grid instance, so changes through it affect the displayed grid.
        /// </summary>
        public Mirivex.Controls.EditableDxGrid.EditableDXGridView ЭтапыИсполненияGridView { get { return this.этапыDXGridView; } }
    }
}
