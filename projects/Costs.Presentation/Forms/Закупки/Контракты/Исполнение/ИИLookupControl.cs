/*
 * A DXLookupControl for ИИComboItem entries that owns its own component container, which Dispose
 * releases only when disposing is true.
 */
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Mirivex.Controls.DXLookupControls;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    internal class ИИLookupControl : DXLookupControl<ИИComboItem>
    {
        private System.ComponentModel.IContainer components = null;

        public ИИLookupControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose later releases, and sets font-based autoscaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
