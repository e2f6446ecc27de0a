/*
 * Grid list of contract specification rows, with Excel import and a multiselect button. Its
 * columns come from a shared column-builder factory once Configure is called with module settings,
 * lookup providers and the drug unit helper; until then the grid has no columns.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Costs.Decree.Dictionary;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.Справочники;
using Costs.Presentation.Presenters.Editors;
using Mirivex.Clr.Standard;
using Mirivex.Controls.GroupList;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Mirivex.Clr.Standard_1_2;
using Costs.Domain;
using Mirivex.Excel.NPOI;
using Costs.Domain.Services.Interfaces;
using Mirivex.Helpers;
using Mirivex.Domain;

using Costs.Domain.ЛекарственныеПрепараты;
using Enumerable = System.Linq.Enumerable;
using Costs.Presentation.ColumnBuilders;

namespace Costs.Presentation.View.ListControls
{
	public class СпецификацияКонтрактаListControl : DXValueObjectImportedListControlWithExcel<Domain.Контракты.СпецификацияКонтракта>
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Passes true to the Excel-importing base control, and multiselect is switched on right
		/// after designer setup.
		/// </summary>
		public СпецификацияКонтрактаListControl() : base(true)
		{
			InitializeComponent();
			EnableMultiselectButton = true;
		}

		public void Configure(IModuleSettings moduleSettings, Func<bool> невозможноОпределитьКоличествоProvider, IОкпд2Service окпд2Service, IDataSource<СпособЗакупки> способЗакупкиProvider, ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper)
		{
			// The OKPD2 lambda looks a code up in the service's full list each time it is called
			// and yields a null description when no element matches. The remaining providers go
			// straight to the factory.
			InitGrid(ColumnBuilderFactory.CreateСпецификацияКонтрактаColumnBuilder(moduleSettings, невозможноОпределитьКоличествоProvider, способЗакупкиProvider, _единицаИзмеренияЛекарстваHelper, (string x) => окпд2Service.All.GetЭлемент(x)?.Описание), false);
		}

		/// <summary>
		/// Disposes the designer container only on explicit disposal, then defers to the base
		/// control.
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
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "СпецификацияКонтрактаListControl";
			this.ResumeLayout(false);
		}
	}
}
