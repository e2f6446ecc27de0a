/*
 * Turns a text editor into something that looks like a label: read-only, transparent and
 * borderless. Its text can still be selected and copied. The only extra resource is a component
 * container, which is disposed with the control.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using System.Drawing;

namespace Costs.Controls {
    /// <summary>
    /// Элемент управления, похожий на Label. В отличии от Label, позволяет скопировать текст
    /// </summary>
    public class TextEditAsLabel : TextEdit {
        private IContainer components;

        public TextEditAsLabel() {
            InitializeComponent();
            ReadOnly = true;
            BackColor = Color.Transparent;
            BorderStyle = BorderStyles.NoBorder;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
        }
    }
}
