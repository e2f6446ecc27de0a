/*
 * A clickable text tile: the label sits inside a bordered panel inset from the control's edges.
 * While the mouse is over the label, both take HooverBackColor, and they return to NormalBackColor
 * on leave. A click on the label raises TextClicked with the control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты
{
	public class SugestTextBeakControl : UserControl
	{
		private IContainer components;
		private PanelControl panelControlBack;
		private PanelControl panelControlBorders;
		private LabelControl labelControlText;

		public Color HooverBackColor { get; set; } = SystemColors.ButtonFace;

		public event EventHandler TextClicked;

		private Color normalBackColor = SystemColors.Window;

		public Color NormalBackColor
		{
			get { return normalBackColor; }
			set
			{
				normalBackColor = value;
				// Applied at once so the new colour shows without waiting for a mouse leave.
				panelControlBorders.BackColor = normalBackColor;
				labelControlText.BackColor = normalBackColor;
			}
		}

		/// <summary>
		/// Must run after InitializeComponent: it clears the designer's "---" text and attaches the
		/// hover and click handlers to the label it creates.
		/// </summary>
		void AdditionalInitializeComponent()
		{
			panelControlBorders.BackColor = NormalBackColor;
			panelControlBorders.ForeColor = Color.Black;
			labelControlText.Text = "";
			labelControlText.ForeColor = Color.Black;
			labelControlText.BackColor = NormalBackColor;
			labelControlText.MouseEnter += (_, _) =>
			{
				panelControlBorders.BackColor = HooverBackColor;
				labelControlText.BackColor = HooverBackColor;
			};
			labelControlText.MouseLeave += (_, _) =>
			{
				panelControlBorders.BackColor = NormalBackColor;
				labelControlText.BackColor = NormalBackColor;
			};
			labelControlText.Click += (_, _) =>
			{
				TextClicked.InvokeHandler(this);
			};
		}


		string text;
		/// <summary>
		/// The value is kept in its own field and copied into the label, so the label shows
		/// whatever was last assigned.
		/// </summary>
		public override string Text
		{
			get { return text; }
			set
			{
				text = value;
				labelControlText.Text = text;
			}
		}

		public SugestTextBeakControl()
		{
			InitializeComponent();
			AdditionalInitializeComponent();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// Border panel inset 7 px per side, label a further 5 px inside it; e.g. a 150×150
			// control gives a 136×136 panel at (7,7) and a 126×126 label at (5,5) within the
			// panel.
			var borders = 7;
			panelControlBorders.Size = Size.Subtract(Size, new Size(borders * 2, borders * 2));
			panelControlBorders.Location = new Point(borders, borders);

			var whitepaper = 5;
			labelControlText.Size = Size.Subtract(panelControlBorders.Size, new Size(whitepaper * 2, whitepaper * 2));
			labelControlText.Location = new Point(whitepaper, whitepaper);
		}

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
			panelControlBack = new PanelControl();
			panelControlBorders = new PanelControl();
			labelControlText = new LabelControl();
			((ISupportInitialize)panelControlBack).BeginInit();
			panelControlBack.SuspendLayout();
			((ISupportInitialize)panelControlBorders).BeginInit();
			panelControlBorders.SuspendLayout();
			SuspendLayout();
			// 
			// panelControlBack
			// 
			panelControlBack.Controls.Add(panelControlBorders);
			panelControlBack.Dock = DockStyle.Fill;
			panelControlBack.Location = new Point(0, 0);
			panelControlBack.LookAndFeel.Style = LookAndFeelStyle.Flat;
			panelControlBack.LookAndFeel.UseDefaultLookAndFeel = false;
			panelControlBack.Name = "panelControlBack";
			panelControlBack.Size = new Size(150, 150);
			panelControlBack.TabIndex = 0;
			// 
			// panelControlBorders
			// 
			panelControlBorders.Anchor = AnchorStyles.None;
			panelControlBorders.Appearance.BackColor = SystemColors.ControlLightLight;
			panelControlBorders.Appearance.Options.UseBackColor = true;
			panelControlBorders.BorderStyle = BorderStyles.HotFlat;
			panelControlBorders.Controls.Add(labelControlText);
			panelControlBorders.Location = new Point(19, 18);
			panelControlBorders.LookAndFeel.Style = LookAndFeelStyle.Flat;
			panelControlBorders.LookAndFeel.UseDefaultLookAndFeel = false;
			panelControlBorders.Name = "panelControlBorders";
			panelControlBorders.Size = new Size(113, 117);
			panelControlBorders.TabIndex = 0;
			// 
			// labelControlText
			// 
			labelControlText.Anchor = AnchorStyles.None;
			labelControlText.Appearance.Options.UseTextOptions = true;
			labelControlText.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
			labelControlText.Appearance.TextOptions.HotkeyPrefix = HKeyPrefix.None;
			labelControlText.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
			labelControlText.Appearance.TextOptions.VAlignment = VertAlignment.Top;
			labelControlText.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			labelControlText.AutoEllipsis = true;
			labelControlText.AutoSizeMode = LabelAutoSizeMode.None;
			labelControlText.BorderStyle = BorderStyles.NoBorder;
			labelControlText.CausesValidation = false;
			labelControlText.Location = new Point(23, 30);
			labelControlText.Name = "labelControlText";
			labelControlText.Size = new Size(55, 54);
			labelControlText.TabIndex = 0;
			labelControlText.Text = "---";
			// 
			// SugestTextBeakControl
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(panelControlBack);
			Name = "SugestTextBeakControl";
			((ISupportInitialize)panelControlBack).EndInit();
			panelControlBack.ResumeLayout(false);
			((ISupportInitialize)panelControlBorders).EndInit();
			panelControlBorders.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
