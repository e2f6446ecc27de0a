namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
	partial class АналитикаПоЛимитамKeyControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(АналитикаПоЛимитамKeyControl));
			this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
			this.lГод = new DevExpress.XtraEditors.LabelControl();
			this.lИсточник = new DevExpress.XtraEditors.LabelControl();
			this.lКБК = new DevExpress.XtraEditors.LabelControl();
			this.lЗаказчик = new DevExpress.XtraEditors.LabelControl();
			this.lПодразделение = new DevExpress.XtraEditors.LabelControl();
			this.toolTipControllerMain = new DevExpress.Utils.ToolTipController();
			this.toolTipButton = new DevExpress.XtraEditors.PanelControl();
			this.lСтатья = new DevExpress.XtraEditors.LabelControl();
			this.flpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolTipButton)).BeginInit();
			this.SuspendLayout();
			// 
			// flpMain
			// 
			this.flpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flpMain.Controls.Add(this.lГод);
			this.flpMain.Controls.Add(this.lИсточник);
			this.flpMain.Controls.Add(this.lКБК);
			this.flpMain.Controls.Add(this.lСтатья);
			this.flpMain.Controls.Add(this.lЗаказчик);
			this.flpMain.Controls.Add(this.lПодразделение);
			this.flpMain.Location = new System.Drawing.Point(0, 0);
			this.flpMain.Margin = new System.Windows.Forms.Padding(0);
			this.flpMain.Name = "flpMain";
			this.flpMain.Size = new System.Drawing.Size(899, 42);
			this.flpMain.TabIndex = 23;
			// 
			// lГод
			// 
			this.lГод.AllowHtmlString = true;
			this.lГод.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lГод.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lГод.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lГод.Appearance.Image")));
			this.lГод.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lГод.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lГод.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lГод.AutoEllipsis = true;
			this.lГод.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lГод.Location = new System.Drawing.Point(3, 3);
			this.lГод.Name = "lГод";
			this.lГод.Size = new System.Drawing.Size(69, 36);
			this.lГод.TabIndex = 36;
			this.lГод.Text = "Год:\r\n<b>2015<b>";
			// 
			// lИсточник
			// 
			this.lИсточник.AllowHtmlString = true;
			this.lИсточник.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lИсточник.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lИсточник.Appearance.Image = global::Costs.Presentation.Properties.Resources.money;
			this.lИсточник.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lИсточник.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lИсточник.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lИсточник.AutoEllipsis = true;
			this.lИсточник.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lИсточник.Location = new System.Drawing.Point(78, 3);
			this.lИсточник.Name = "lИсточник";
			this.lИсточник.Size = new System.Drawing.Size(205, 36);
			this.lИсточник.TabIndex = 37;
			this.lИсточник.Text = "Источник финансирования:\r\n<b>Источник финансирования<b>";
			// 
			// lКБК
			// 
			this.lКБК.AllowHtmlString = true;
			this.lКБК.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lКБК.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lКБК.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lКБК.Appearance.Image")));
			this.lКБК.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lКБК.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lКБК.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lКБК.AutoEllipsis = true;
			this.lКБК.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lКБК.Location = new System.Drawing.Point(289, 3);
			this.lКБК.Name = "lКБК";
			this.lКБК.Size = new System.Drawing.Size(197, 36);
			this.lКБК.TabIndex = 35;
			this.lКБК.Text = "КБК:\r\n<b>12345678901234567890<b>";
			// 
			// lЗаказчик
			// 
			this.lЗаказчик.AllowHtmlString = true;
			this.lЗаказчик.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lЗаказчик.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lЗаказчик.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lЗаказчик.Appearance.Image")));
			this.lЗаказчик.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lЗаказчик.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lЗаказчик.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lЗаказчик.Location = new System.Drawing.Point(578, 3);
			this.lЗаказчик.Name = "lЗаказчик";
			this.lЗаказчик.Size = new System.Drawing.Size(94, 36);
			this.lЗаказчик.TabIndex = 38;
			this.lЗаказчик.Text = "Заказчик:\r\n<b>Заказчик<b>";
			// 
			// lПодразделение
			// 
			this.lПодразделение.AllowHtmlString = true;
			this.lПодразделение.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lПодразделение.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lПодразделение.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lПодразделение.Appearance.Image")));
			this.lПодразделение.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lПодразделение.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lПодразделение.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lПодразделение.AutoEllipsis = true;
			this.lПодразделение.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lПодразделение.Location = new System.Drawing.Point(678, 3);
			this.lПодразделение.Name = "lПодразделение";
			this.lПодразделение.Size = new System.Drawing.Size(137, 36);
			this.lПодразделение.TabIndex = 39;
			this.lПодразделение.Text = "Подразделение:\r\n<b>Подразделение<b>";
			// 
			// toolTipControllerMain
			// 
			this.toolTipControllerMain.AutoPopDelay = 10000;
			this.toolTipControllerMain.InitialDelay = 40;
			this.toolTipControllerMain.CalcSize += new DevExpress.Utils.ToolTipControllerCalcSizeEventHandler(this.toolTipControllerMain_CalcSize);
			this.toolTipControllerMain.CustomDraw += new DevExpress.Utils.ToolTipControllerCustomDrawEventHandler(this.toolTipControllerMain_CustomDraw);
			// 
			// toolTipButton
			// 
			this.toolTipButton.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.toolTipButton.ContentImage = ((System.Drawing.Image)(resources.GetObject("toolTipButton.ContentImage")));
			this.toolTipButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolTipButton.Location = new System.Drawing.Point(899, 0);
			this.toolTipButton.Margin = new System.Windows.Forms.Padding(0);
			this.toolTipButton.Name = "toolTipButton";
			this.toolTipButton.Size = new System.Drawing.Size(30, 42);
			this.toolTipButton.TabIndex = 25;
			this.toolTipControllerMain.SetToolTip(this.toolTipButton, "Еще…");
			// 
			// lСтатья
			// 
			this.lСтатья.AllowHtmlString = true;
			this.lСтатья.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lСтатья.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lСтатья.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
			this.lСтатья.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lСтатья.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lСтатья.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lСтатья.AutoEllipsis = true;
			this.lСтатья.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lСтатья.Location = new System.Drawing.Point(492, 3);
			this.lСтатья.Name = "lСтатья";
			this.lСтатья.Size = new System.Drawing.Size(80, 36);
			this.lСтатья.TabIndex = 40;
			this.lСтатья.Text = "Статья:\r\n<b>Статья<b>";
			// 
			// АналитикаПоЛимитамKeyControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolTipButton);
			this.Controls.Add(this.flpMain);
			this.Name = "АналитикаПоЛимитамKeyControl";
			this.Size = new System.Drawing.Size(929, 42);
			this.Resize += new System.EventHandler(this.АналитикаПоЛимитам2KeyControl_Resize);
			this.flpMain.ResumeLayout(false);
			this.flpMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolTipButton)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel flpMain;
		private DevExpress.XtraEditors.LabelControl lГод;
		private DevExpress.XtraEditors.LabelControl lЗаказчик;
		private DevExpress.XtraEditors.LabelControl lИсточник;
		private DevExpress.XtraEditors.LabelControl lКБК;
		private DevExpress.XtraEditors.LabelControl lПодразделение;
		private DevExpress.Utils.ToolTipController toolTipControllerMain;
		private DevExpress.XtraEditors.PanelControl toolTipButton;
		private DevExpress.XtraEditors.LabelControl lСтатья;
	}
}
