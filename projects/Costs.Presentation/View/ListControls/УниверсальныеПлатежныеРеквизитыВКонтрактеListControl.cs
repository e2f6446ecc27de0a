/*
 * Shows the universal payment requisites attached to a contract in a grid, and delegates editing
 * and data handling to a list presenter created in Init. Init must run before ValueDataSource or
 * ResetToDefault are used, since both go through that presenter. Every value change of the
 * presenter is re-raised as РеквизитыSaved.
 */
using System;
using Costs.Controls;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков;
using Costs.Presentation.Presenters.Editors;
using Mirivex.Controls.DXGrid;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
	public class УниверсальныеПлатежныеРеквизитыВКонтрактеListControl : DXValueObjectListControl<УниверсальныеПлатежныеРеквизитыВКонтракте>, IValueObjectListView<УниверсальныеПлатежныеРеквизитыВКонтракте>
	{
		private УниверсальныеПлатежныеРеквизитыВКонтрактеListPresenter _универсальныеПлатежныеРеквизитыВКонтрактеEditorListPresenter;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Valid only after Init has created the presenter.
		/// </summary>
		public IDataSource<System.Collections.Generic.ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте>> ValueDataSource { get { return _универсальныеПлатежныеРеквизитыВКонтрактеEditorListPresenter.CollectionDataSource; } }

		public event EventHandler РеквизитыSaved;

		/// <summary>
		/// Back to the default requisites: in full, or (full false) only while the list holds none, so rows the
		/// user entered stay.
		/// </summary>
		public void ResetToDefault(bool full)
		{
			// A null collection counts as empty, so a partial reset still applies when nothing has
			// been loaded yet.
			if (full || ValueDataSource.Value == null || ValueDataSource.Value.Count == 0)
				ValueDataSource.ResetToDefault();
		}


		public УниверсальныеПлатежныеРеквизитыВКонтрактеListControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Joins INN and KPP with a slash and marks a missing half with a dash: ("123", "") gives
		/// "123/-", ("", "456") gives "-/456", and both empty give an empty string.
		/// </summary>
		private string DrawИннКпп(string inn, string kpp)
		{
			if (String.IsNullOrEmpty(inn) && String.IsNullOrEmpty(kpp)) return "";
			if (String.IsNullOrEmpty(inn)) return "-/" + kpp;
			if (String.IsNullOrEmpty(kpp)) return inn + "/-";
			return inn + "/" + kpp;
		}

		public void Init(Func<Контракт> контрактProvider, Func<Domain.Заказчик> заказчикProvider, Func<IПлатежныеРеквизитыЗаказчикаDictionaryPresenter> платежныеРеквизитыСправочникProvider, IMessageView messageView)
		{
			// Columns go in first; then the presenter is created with this control as its view,
			// together with the contract, customer and dictionary providers.
			InitColumns();

			_универсальныеПлатежныеРеквизитыВКонтрактеEditorListPresenter = new УниверсальныеПлатежныеРеквизитыВКонтрактеListPresenter(this, контрактProvider, заказчикProvider, платежныеРеквизитыСправочникProvider, messageView);
			// Re-raises each presenter value change with this control as sender.
			_универсальныеПлатежныеРеквизитыВКонтрактеEditorListPresenter.DataSource.ValueChanged += (s, e) => РеквизитыSaved.InvokeHandler(this);
		}

		private void InitColumns()
		{
			// The ИНН/КПП column shows a value derived through DrawИннКпп rather than a single
			// property, so it cannot be edited as one field.
			InitGrid(
				new Mirivex.Controls.GroupList.ColumnBuilder<ListElement<УниверсальныеПлатежныеРеквизитыВКонтракте>>()
					.Enum("Назначение платежных реквизитов", x => x.Element.НазначениеПлатежныхРеквизитов)
					.Enum("Тип лицевого счета", x => x.Element.ТипЛицевогоСчета)
					.String("Номер лицевого счета", x => x.Element.НомерЛицевогоСчета)
					.Enum("Код поступления", x => x.Element.КодПоступления)
					.HideByDefault()
					.String("Номер банковского (казнач.) счета", x => x.Element.НомерБанковскогоСчета)
					.String("БИК банка",x => x.Element.БИКБанка)
					.String("Корр.счет банка (единый казнач.счет)", x => x.Element.КоррСчетБанка)
					.String("ИНН/КПП", x => DrawИннКпп(x.Element.ИНН, x.Element.КПП))
					.HideByDefault()
				);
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
			this.dxGridView.Size = new System.Drawing.Size(692, 360);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "ПланОплатыКонтрактаКонтрактаListControl";
			this.Size = new System.Drawing.Size(692, 391);
			this.Controls.SetChildIndex(this.dxGridView, 0);
			this.ResumeLayout(false);
		}
	}
}
