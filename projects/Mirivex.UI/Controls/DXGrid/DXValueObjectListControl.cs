/*
 * Sets up the control and its open actions, then enables the context buttons only while
 * multiselect is not pressed.
 */
namespace Mirivex.Controls.DXGrid
{
    public partial class DXValueObjectListControl<T> : DXValueObjectListControlBase<T>
    {

        public DXValueObjectListControl()
        {
            this.InitializeComponent();
            this.InitEditButton();
            this.InitEditMenuItem();
            this.MultiselectButtonDown += (s, e) => SetContextButtonsAccessability(!(multiselectButton?.Down??false));
        }
    }
}
