/*
 * Runs the loyalty rating dialog. It shows eleven flat buttons for the scores 0 to 10 in a panel,
 * a fixed heading, and a follow-up block made of a label, a memo and a send button. The
 * constructor binds the buttons to an ОценкаMappingDataSource and the memo to a
 * StringDataSourceEx, and exposes both through IОценкаЛояльностиView. A button click stores its
 * score and highlights that button. HideQuestion and ShowQuestion toggle the follow-up block and
 * change the form height to match. The send button closes the modal dialog with OK.
 */
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using JetBrains.Annotations;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;

namespace Costs.Presentation.ОценкаЛояльности
{
	/// <summary>
	///   This is a view implementation for ОценкаЛояльности.
	/// </summary>
	public class ОценкаЛояльностиForm : BaseView, IОценкаЛояльностиView
	{
		/// <summary>
		/// Form height captured right after InitializeComponent, which is the full layout with the
		/// follow-up block. ShowQuestion restores it after HideQuestion has shrunk the form.
		/// </summary>
		int origHeight;

		IContainer components;
		SimpleButton simpleButton1;
		SimpleButton simpleButton2;
		SimpleButton simpleButton3;
		SimpleButton simpleButton4;
		SimpleButton simpleButton5;
		SimpleButton simpleButton6;
		SimpleButton simpleButton7;
		SimpleButton simpleButton8;
		SimpleButton simpleButton9;
		SimpleButton simpleButton10;
		SimpleButton simpleButton11;
		LabelControl labelControl1;
		/// <summary>
		/// The label, the memo and sendButton form the follow-up block. HideQuestion and
		/// ShowQuestion always switch their visibility together.
		/// </summary>
		LabelControl labelControlСпасибо;
		MemoEdit memoEditПочему;
		/// <summary>
		/// Holds the eleven score buttons as one row: 24 px wide, starting at x=4 and spaced 30 px
		/// apart, so the last one ends at 328, inside the 333 px panel.
		/// </summary>
		Panel panel1;
		SimpleButton sendButton;

		/// <summary>
		///   Initializes a new instance of the <see cref="ОценкаЛояльностиForm"/> class.
		/// </summary>
		public ОценкаЛояльностиForm ( )
		{
			InitializeComponent();
			// Must run after InitializeComponent so that it reads the designer size and not the
			// default one.
			origHeight = this.Height;
			// Each key equals the caption of its button ("0" to "10"), so the chosen key is the
			// score the user saw. The null default means ResetControl clears the highlight instead
			// of preselecting a score.
			this.Оценка = new ОценкаMappingDataSource<int> (new Dictionary<int?, SimpleButton>
				                 {
					                 {0, simpleButton1},
					                 {1, simpleButton2},
					                 {2, simpleButton3},
					                 {3, simpleButton4},
					                 {4, simpleButton5},
					                 {5, simpleButton6},
					                 {6, simpleButton7},
					                 {7, simpleButton8},
					                 {8, simpleButton9},
					                 {9, simpleButton10},
					                 {10, simpleButton11}
				                 }, null);
			// Exposes the free-text answer typed into the memo.
			Почему = new StringDataSourceEx (memoEditПочему);
		}

		/// <summary>
		/// Reads _checked of the mapping data source, so it stays null until a button is clicked or
		/// a value is set.
		/// </summary>
		public IDataSource<int?> Оценка { get; private set; }
		public IDataSource<string> Почему { get; private set; }

		/// <summary>
		/// Replaces the designer's default follow-up question in labelControlСпасибо.
		/// </summary>
		public void SetQuestionText ( string текст )
		{
			this.labelControlСпасибо.Text = текст;
		}

		/// <summary>
		/// A Height of 214 keeps only the heading and the button row (up to y=104) and cuts off the
		/// area where the hidden controls sit.
		/// </summary>
		public void HideQuestion ( )
		{
			this.labelControlСпасибо.Visible = false;
			this.memoEditПочему.Visible = false;
			this.sendButton.Visible = false;
			this.Height = 214;
		}

		/// <summary>
		/// Restores the height that was captured in the constructor. Without that capture the form
		/// would stay at 214.
		/// </summary>
		public void ShowQuestion ( )
		{
			this.labelControlСпасибо.Visible = true;
			this.memoEditПочему.Visible = true;
			this.sendButton.Visible = true;
			this.Height = origHeight;
		}

		/// <summary>
		/// Explicit interface implementation, so callers that hold only the view interface get the
		/// modal result. That result is OK when sendButton closes the dialog.
		/// </summary>
		DialogResult IОценкаЛояльностиView.ShowDialog ( )
		{
			return base.ShowDialog ();
		}

		protected override void Dispose ( bool disposing )
		{
			// components is only disposed when it was created. InitializeComponent never assigns
			// it, so in that case only the base cleanup runs.
			if ( disposing && components != null )
				components.Dispose ();
			base.Dispose (disposing);
		}

		/// <summary>
		/// Designer-style layout. Every position is absolute except for the anchors, and the form
		/// is fixed size, so only HideQuestion and ShowQuestion change its height.
		/// </summary>
		void InitializeComponent ( )
		{
			this.simpleButton1 = new SimpleButton ();
			this.simpleButton2 = new SimpleButton ();
			this.simpleButton3 = new SimpleButton ();
			this.simpleButton4 = new SimpleButton ();
			this.simpleButton5 = new SimpleButton ();
			this.simpleButton6 = new SimpleButton ();
			this.simpleButton7 = new SimpleButton ();
			this.simpleButton8 = new SimpleButton ();
			this.simpleButton9 = new SimpleButton ();
			this.simpleButton10 = new SimpleButton ();
			this.simpleButton11 = new SimpleButton ();
			this.labelControl1 = new LabelControl ();
			this.labelControlСпасибо = new LabelControl ();
			this.memoEditПочему = new MemoEdit ();
			this.panel1 = new Panel ();
			this.sendButton = new SimpleButton ();
			((ISupportInitialize)(this.memoEditПочему.Properties)).BeginInit ();
			// Layout is suspended while the controls are configured. It is resumed at the end of
			// this method, after the memo's EndInit.
			this.panel1.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// simpleButton1
			// 
			this.simpleButton1.AllowFocus = false;
			this.simpleButton1.Appearance.BackColor = SystemColors.Control;
			// UseBackColor must be on for each score button. Otherwise the BackColor that SetValue
			// assigns to mark the selection would be ignored.
			this.simpleButton1.Appearance.Options.UseBackColor = true;
			this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.simpleButton1.Location = new Point (4, 3);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new Size (24, 23);
			this.simpleButton1.TabIndex = 1;
			this.simpleButton1.Text = "0";
			// 
			// simpleButton2
			// 
			this.simpleButton2.AllowFocus = false;
			this.simpleButton2.Appearance.BackColor = SystemColors.Control;
			this.simpleButton2.Appearance.Options.UseBackColor = true;
			this.simpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.simpleButton2.Location = new Point (34, 3);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new Size (24, 23);
			this.simpleButton2.TabIndex = 2;
			this.simpleButton2.Text = "1";
			// 
			// simpleButton3
			// 
			this.simpleButton3.AllowFocus = false;
			this.simpleButton3.Appearance.BackColor = SystemColors.Control;
			this.simpleButton3.Appearance.Options.UseBackColor = true;
			this.simpleButton3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.simpleButton3.Location = new Point (64, 3);
			this.simpleButton3.Name = "simpleButton3";
			this.simpleButton3.Size = new Size (24, 23);
			this.simpleButton3.TabIndex = 3;
			this.simpleButton3.Text = "2";
			// 
			// simpleButton4
			// 
			this.simpleButton4.AllowFocus = false;
			this.simpleButton4.Appearance.BackColor = SystemColors.Control;
			this.simpleButton4.Appearance.Options.UseBackColor = true;
			this.simpleButton4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.simpleButton4.Location = new Point (94, 3);
			this.simpleButton4.Name = "simpleButton4";
			this.simpleButton4.Size = new Size (24, 23);
			this.simpleButton4.TabIndex = 4;
			this.simpleButton4.Text = "3";
			// 
			// simpleButton5
			// 
			this.simpleButton5.AllowFocus = false;
			this.simpleButton5.Appearance.BackColor = SystemColors.Control;
			this.simpleButton5.Appearance.Options.UseBackColor = true;
			this.simpleButton5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.simpleButton5.Location = new Point (124, 3);
			this.simpleButton5.Name = "simpleButton5";
			this.simpleButton5.Size = new Size (24, 23);
			this.simpleButton5.TabIndex = 5;
			this.simpleButton5.Text = "4";
			// 
			// simpleButton6
			// 
			this.simpleButton6.AllowFocus = false;
			this.simpleButton6.Appearance.BackColor = SystemColors.Control;
			this.simpleButton6.Appearance.Options.UseBackColor = true;
			this.simpleButton6.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.simpleButton6.Location = new Point (154, 3);
			this.simpleButton6.Name = "simpleButton6";
			this.simpleButton6.Size = new Size (24, 23);
			this.simpleButton6.TabIndex = 6;
			this.simpleButton6.Text = "5";
			// 
			// simpleButton7
			// 
			this.simpleButton7.AllowFocus = false;
			this.simpleButton7.Appearance.BackColor = SystemColors.Control;
			this.simpleButton7.Appearance.Options.UseBackColor = true;
			this.simpleButton7.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.simpleButton7.Location = new Point (184, 3);
			this.simpleButton7.Name = "simpleButton7";
			this.simpleButton7.Size = new Size (24, 23);
			this.simpleButton7.TabIndex = 7;
			this.simpleButton7.Text = "6";
			// 
			// simpleButton8
			// 
			this.simpleButton8.AllowFocus = false;
			this.simpleButton8.Appearance.BackColor = SystemColors.Control;
			this.simpleButton8.Appearance.Options.UseBackColor = true;
			this.simpleButton8.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.simpleButton8.Location = new Point (214, 3);
			this.simpleButton8.Name = "simpleButton8";
			this.simpleButton8.Size = new Size (24, 23);
			this.simpleButton8.TabIndex = 8;
			this.simpleButton8.Text = "7";
			// 
			// simpleButton9
			// 
			this.simpleButton9.AllowFocus = false;
			this.simpleButton9.Appearance.BackColor = SystemColors.Control;
			this.simpleButton9.Appearance.Options.UseBackColor = true;
			this.simpleButton9.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.simpleButton9.Location = new Point (244, 3);
			this.simpleButton9.Name = "simpleButton9";
			this.simpleButton9.Size = new Size (24, 23);
			this.simpleButton9.TabIndex = 9;
			this.simpleButton9.Text = "8";
			// 
			// simpleButton10
			// 
			this.simpleButton10.AllowFocus = false;
			this.simpleButton10.Appearance.BackColor = SystemColors.Control;
			this.simpleButton10.Appearance.Options.UseBackColor = true;
			this.simpleButton10.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.simpleButton10.Location = new Point (274, 3);
			this.simpleButton10.Name = "simpleButton10";
			this.simpleButton10.Size = new Size (24, 23);
			this.simpleButton10.TabIndex = 10;
			this.simpleButton10.Text = "9";
			// 
			// simpleButton11
			// 
			this.simpleButton11.AllowFocus = false;
			this.simpleButton11.Appearance.BackColor = SystemColors.Control;
			this.simpleButton11.Appearance.Options.UseBackColor = true;
			this.simpleButton11.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.simpleButton11.Location = new Point (304, 3);
			this.simpleButton11.Name = "simpleButton11";
			this.simpleButton11.Size = new Size (24, 23);
			this.simpleButton11.TabIndex = 11;
			this.simpleButton11.Text = "10";
			// 
			// labelControl1
			// 
			this.labelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControl1.Location = new Point (12, 26);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new Size (544, 40);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Насколько вероятно, что Вы посоветуете Эконом-Эксперт другим заказчикам?";
			// 
			// labelControlСпасибо
			// 
			this.labelControlСпасибо.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelControlСпасибо.Appearance.Options.UseTextOptions = true;
			this.labelControlСпасибо.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlСпасибо.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			this.labelControlСпасибо.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.labelControlСпасибо.AutoSizeMode = LabelAutoSizeMode.None;
			// The follow-up label sits below the button panel (y 74–104). It is one of the
			// controls that HideQuestion hides.
			this.labelControlСпасибо.Location = new Point (121, 135);
			this.labelControlСпасибо.Name = "labelControlСпасибо";
			this.labelControlСпасибо.Size = new Size (326, 40);
			this.labelControlСпасибо.TabIndex = 12;
			this.labelControlСпасибо.Text = "Спасибо за оценку!\r\nЧто Вам больше всего нравится в Эконом-Эксперте?";
			// 
			// memoEditПочему
			// 
			this.memoEditПочему.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.memoEditПочему.Location = new Point (58, 183);
			this.memoEditПочему.Name = "memoEditПочему";
			this.memoEditПочему.Size = new Size (453, 60);
			this.memoEditПочему.TabIndex = 13;
			// 
			// panel1
			// 
			this.panel1.Controls.Add (this.simpleButton11);
			this.panel1.Controls.Add (this.simpleButton10);
			this.panel1.Controls.Add (this.simpleButton9);
			this.panel1.Controls.Add (this.simpleButton8);
			this.panel1.Controls.Add (this.simpleButton7);
			this.panel1.Controls.Add (this.simpleButton6);
			this.panel1.Controls.Add (this.simpleButton5);
			this.panel1.Controls.Add (this.simpleButton4);
			this.panel1.Controls.Add (this.simpleButton3);
			this.panel1.Controls.Add (this.simpleButton2);
			this.panel1.Controls.Add (this.simpleButton1);
			this.panel1.Location = new Point (118, 74);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size (333, 30);
			this.panel1.TabIndex = 15;
			// 
			// sendButton
			// 
			this.sendButton.Anchor = AnchorStyles.Top;
			// Clicking this button ends ShowDialog with DialogResult.OK and needs no click
			// handler. Closing the form any other way gives a different result.
			this.sendButton.DialogResult = DialogResult.OK;
			this.sendButton.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.send_16x16;
			this.sendButton.ImageOptions.Location = ImageLocation.MiddleRight;
			this.sendButton.Location = new Point (232, 285);
			this.sendButton.Name = "sendButton";
			this.sendButton.Size = new Size (104, 31);
			this.sendButton.TabIndex = 16;
			this.sendButton.Text = "Отправить";
			// 
			// ОценкаЛояльностиForm
			// 
			this.Appearance.BackColor = SystemColors.ButtonHighlight;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new SizeF (6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			// A client height of 371 leaves room for sendButton at y=285. The resulting outer
			// Height is the value origHeight keeps.
			this.ClientSize = new Size (568, 371);
			this.Controls.Add (this.sendButton);
			this.Controls.Add (this.panel1);
			this.Controls.Add (this.memoEditПочему);
			this.Controls.Add (this.labelControlСпасибо);
			this.Controls.Add (this.labelControl1);
			// A fixed border and no maximize or minimize box keep the user from resizing the form,
			// so the height logic stays consistent.
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ОценкаЛояльностиForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Оценка Эконом-Эксперт";
			((ISupportInitialize)(this.memoEditПочему.Properties)).EndInit ();
			this.panel1.ResumeLayout (false);
			this.ResumeLayout (false);
		}
	}
	/// <summary>
	/// Turns a set of buttons into one nullable value with single selection. Each key maps to a
	/// button, and only the button for the current value is highlighted.
	/// </summary>
	public class ОценкаMappingDataSource<T> : ControlDataSourceBase<T?> where T : struct
	{
		/// <summary>
		/// Keyed by T?, so _checked can be used as the lookup key directly. Any value that is set
		/// must be null or one of these keys.
		/// </summary>
		readonly IDictionary<T?, SimpleButton> _mapping;
		readonly T? _defaultValue;
		/// <summary>
		/// Key of the highlighted button. Null means no button is highlighted and no value is
		/// chosen.
		/// </summary>
		T? _checked;

		/// <summary>
		/// The base receives every mapped button as a Control list. Mapping must not be null,
		/// because its Values are read before any check.
		/// </summary>
		public ОценкаMappingDataSource ( [NotNull]IDictionary<T?, SimpleButton> mapping, T? defaultValue )
			: base (mapping.Values.Cast<Control> ().ToList())
		{
			_mapping = mapping;
			_defaultValue = defaultValue;
			// Each handler captures its own pair, so a click assigns that button's key to Value
			// and then raises OnValueChanged with the click arguments.
			foreach ( var pair in mapping )
				pair.Value.Click += ( sender, args ) =>

				                    {
					                    Value = pair.Key;
					                    OnValueChanged (this, args);
				                    };
		}

		/// <summary>
		/// With a null default this removes the highlight and leaves the value null.
		/// </summary>
		public override void ResetControl ( )
		{
			SetValue (_defaultValue);
		}

		/// <summary>
		/// Resets the previously selected button to the Control color before the new one is
		/// coloured, so at most one button is highlighted. For example, a click on "7" after "3"
		/// recolours button 3 back, then colours button 7.
		/// </summary>
		protected override void SetValue ( T? value )
		{
			if ( _checked.HasValue )
				_mapping[_checked].Appearance.BackColor = Color.FromKnownColor (KnownColor.Control);
			_checked = value;
			if ( _checked.HasValue )
				_mapping[_checked].Appearance.BackColor = Color.FromArgb (84, 152, 163);
		}

		/// <summary>
		/// Always reports Valid, including when the value is null, so "no score chosen" is never
		/// flagged by this source.
		/// </summary>
		protected override ValueState<T?> ValueState
		{
			get { return ValueState<T?>.Valid (_checked); }
		}
	}
	
}
