/*
 * Defines a grid list of ДопСоглашение values. The constructor declares the columns once:
 * conclusion date, number, sum, description and change reason. It then hands them to the base grid
 * control, which reads each row through ListElement.Element.
 */
using System;
using System.Drawing;

using System.Linq.Expressions;

using System.Windows.Forms;
using Costs.Domain.Контракты;
using Mirivex.Clr.Standard;
using Costs.Infrastructure.Настройки;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
	public class ДопСоглашениеListControl : Mirivex.Controls.DXGrid.DXValueObjectListControl<ДопСоглашение>, IValueObjectListView<ДопСоглашение>
	{
		private System.ComponentModel.IContainer components = null;

		public ДопСоглашениеListControl()
		{
			InitializeComponent();

			// InitGrid runs after InitializeComponent so the control's layout settings are in
			// place first. The sum format "{0:#,0.00}" gives digit grouping and exactly two
			// decimals, so 1234567.5 shows as 1234567.50 with the culture's group separators.
			InitGrid(
				new Mirivex.Controls.GroupList.ColumnBuilder<ListElement<ДопСоглашение>>()
					.Date("Дата заключения", x => x.Element.ДатаЗаключения)
					.String("Номер", x => x.Element.Номер)
					.Decimal("Сумма", x => x.Element.Сумма, "{0:#,0.00}")
					.String("Описание", x => x.Element.Описание)
					.Enum("Причина изменения контракта", x => x.Element.ПричинаИзмененияКонтракта)
					.HideByDefault()
			);
		}

		/// <summary>
		/// Releases the designer container only on explicit disposal (disposing true), then lets
		/// the base grid release its own resources.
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
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "ДопСоглашениеListControl";
			this.ResumeLayout(false);
		}
	}
}
