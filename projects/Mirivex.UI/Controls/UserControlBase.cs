/*
 * Base for user controls hosted in a DevExpress layout control. It implements
 * IXtraResizableControl and answers the minimum and maximum size queries through overridable
 * methods, both defaulting to DefaultSize. SizeChanged raises the interface's Changed event so the
 * layout reads the limits again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Utils.Controls;


namespace Mirivex.Controls {
	public class UserControlBase: XtraUserControl, IXtraResizableControl
	{
		protected const int UnlimitedSize = 0;

		/// <summary>
		/// Starts as a no-op delegate so it can be invoked without a null check.
		/// </summary>
		public event EventHandler IXtraResizableControlChanged = (a, b) => { };

		readonly IContainer components;

		bool changeEventInRaise = false;

		public UserControlBase()
		{
			InitializeComponent();
			this.SizeChanged += (sender, args) => { RaiseIXtraResizableControlChanged(); };
		}

		event EventHandler IXtraResizableControl.Changed
		{
			add { IXtraResizableControlChanged += value; }
			remove { IXtraResizableControlChanged -= value; }
		}

		/// <summary>
		/// When false the control reports no size limits to the layout control (it is sized like any
		/// other control there); true by default.
		/// </summary>
		[DefaultValue(true)]
		public bool EnableIXtraResizeableControlInterfaceProxy { get; set; } = true;

		/// <summary>
		/// With the proxy off, Size.Empty is reported for both limits.
		/// </summary>
		Size IXtraResizableControl.MinSize => EnableIXtraResizeableControlInterfaceProxy ? MinSizeForLayoutControl() : Size.Empty;

		Size IXtraResizableControl.MaxSize => EnableIXtraResizeableControlInterfaceProxy ? MaxSizeForLayoutControl() : Size.Empty;

		bool IXtraResizableControl.IsCaptionVisible => IsCaptionVisibleInLayoutControl();

		protected void RaiseIXtraResizableControlChanged()
		{
			// If a handler resizes the control, SizeChanged re-enters here, and the flag drops
			// that nested raise. The finally block clears the flag even when a handler throws.
			if(changeEventInRaise) {return;}
			try
			{
				changeEventInRaise = true;
				IXtraResizableControlChanged(this, new EventArgs());
			}
			finally
			{
				changeEventInRaise = false;
			}
		}

		protected virtual Size MaxSizeForLayoutControl()
		{
			return DefaultSize;
		}

		protected virtual Size MinSizeForLayoutControl()
		{
			return DefaultSize;
		}

		protected virtual bool IsCaptionVisibleInLayoutControl()
		{
			return false;
		}

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// UserControlBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "UserControlBase";
			this.Size = new System.Drawing.Size(326, 87);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
