/*
 * A user control that shows a label with a hint button placed right after it. Text, font and the
 * button's SuperToolTip are exposed as designer properties, and button clicks are raised again as
 * PictureClick with this control as sender.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace Costs.Controls {

	public partial class LabelHintControl : DevExpress.XtraEditors.XtraUserControl {

		public LabelHintControl() {
			InitializeComponent();
			ArrangeHint();
			labelControl.SizeChanged += LabelControl_SizeChanged;
			hintButton.Click += HintButton_Click;
		}

		[Browsable(true)]
		public event EventHandler PictureClick;

		[Browsable(true)]
		[System.ComponentModel.Editor("DevExpress.XtraEditors.Design.ToolTipContainerUITypeEditor, DevExpress.XtraEditors.v17.2.Design", typeof(System.Drawing.Design.UITypeEditor))]
		[Localizable(true)]
		public SuperToolTip SuperTip {
			get => hintButton.SuperTip;
			set => hintButton.SuperTip = value;
		}

		[Browsable(true)]
		public string LabelText {
			get => labelControl.Text;
			set => labelControl.Text = value;
		}

		[Browsable(true)]
		public System.Drawing.Font LabelFont {
			get => labelControl.Font;
			set => labelControl.Font = value;
		}

		private void HintButton_Click(object sender, EventArgs e) {
			PictureClick?.Invoke(this, EventArgs.Empty);
		}

		private void LabelControl_SizeChanged(object sender, EventArgs e) {
			ArrangeHint();
		}

		/// <summary>
		/// Moves the button to the label's right edge and keeps its Y. With the designer layout
		/// (label at X 0, width 22) the button moves from X 31 to 22. Runs at construction and on
		/// every label size change.
		/// </summary>
		private void ArrangeHint() {
			var p = hintButton.Location;
			p.X = labelControl.Location.X + labelControl.Size.Width;
			hintButton.Location = p;
		}
	}
}
