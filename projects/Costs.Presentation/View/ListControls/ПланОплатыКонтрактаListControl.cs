/*
 * Shows a contract's payment plan rows in a grid and connects them to a list presenter that opens
 * an edit view per row. Init must be called after construction: it stores settings, builds the
 * columns, creates the presenter and links a wrapper data source to the presenter's collection, so
 * edit views see the current list. Value changes of the presenter are re-raised as ПланSaved, and
 * changes from the execution-period presenter refresh the grid. A small month value type for
 * display and ordering sits alongside.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.ПланыОплат;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.Закупки.Контракты;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.View.Editors;
using Mirivex.Clr.Standard;
using Mirivex.Controls.DXGrid;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
	public partial class ПланОплатыКонтрактаListControl : DXValueObjectListControl<ПланОплатыКонтракта>, IValueObjectListView<ПланОплатыКонтракта>
	{
		private IModuleSettings _moduleSettings;
		private ПланОплатыКонтрактаListPresenter планОплатыКонтрактаListPresenter;
		private ЭтапыВКонтрактеPresenter периодИсполненияPresenter;
		/// <summary>
		/// Remembered visibility of the receipt-code column. While it is null, the equality guard
		/// in UpdateКодПоступленияColumnVisibility never matches, so the columns are rebuilt.
		/// </summary>
		private bool? кодПоступленияColumnVisible;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Usable only after Init, because the presenter behind it is created there.
		/// </summary>
		public IDataSource<ICollection<ПланОплатыКонтракта>> ValueDataSource { get { return планОплатыКонтрактаListPresenter.CollectionDataSource; } }
		public event EventHandler ПланSaved;
		public bool IsMkpEnabled { get; set; }

		private readonly System.Globalization.CultureInfo _culture = System.Globalization.CultureInfo.GetCultureInfo("ru-Ru");

		public ПланОплатыКонтрактаListControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The editor factory is a lambda, so each request builds a new
		/// ПланОплатыКонтрактаEditView, and the providers are only read when that view uses them.
		/// </summary>
		public void Init(IUIFactory ui, Func<Закон> законProvider, ЭтапыВКонтрактеPresenter периодИсполненияPresenter, Func<bool> кодПоступленияVisibleProvider, Func<decimal?> нужноЗапланироватьProvider, IDataSource<bool> ВНацПроект)
		{
			_moduleSettings = ui.ModuleSettings;
			this.периодИсполненияPresenter = периодИсполненияPresenter;
			InitGrid(CreateColumnBuilder(кодПоступленияVisibleProvider()));
			// The wrapper is passed to every edit view before the presenter exists; its
			// InnerDataSource is attached just below, once the presenter's collection is
			// available.
			var планыОплатыDataSource = new Mirivex.Presentation.DataSources.DataSourceWrapper<ICollection<ПланОплатыКонтракта>>();
			планОплатыКонтрактаListPresenter = new ПланОплатыКонтрактаListPresenter(
				this,
				() => new ПланОплатыКонтрактаEditView(ui, периодИсполненияPresenter, кодПоступленияVisibleProvider, нужноЗапланироватьProvider, планыОплатыDataSource, законProvider, ВНацПроект).DomainObjectFormEditor
			);

			планыОплатыDataSource.InnerDataSource = планОплатыКонтрактаListPresenter.CollectionDataSource;
			// Every value change of the presenter's data source is re-raised as ПланSaved with
			// this control as sender.
			планОплатыКонтрактаListPresenter.DataSource.ValueChanged += (s, e) => ПланSaved.InvokeHandler(this);

			периодИсполненияPresenter.ValueChanged += (a, b) => RefreshData();
		}

		//задавать условия необходимости и обязательности кода поступления имеет смысл только для старого закона
		//тем не менее выпадающий список для поля должен всегда отображать актуальные значения для обоих законов
		//поэтому контрол задумывался, как полностью готовый к работе в обоих ситуациях, в том числе с возможностью обновить видимость колонки
		public void UpdateКодПоступленияColumnVisibility(bool visible)
		{
			// Before Init there is no period presenter, so the call is ignored.
			if (периодИсполненияPresenter == null) return;
			// Skips the rebuild when the requested visibility equals the remembered one.
			if (кодПоступленияColumnVisible == visible) return;
			// After the column set is recreated, RefreshData reloads the rows into it.
			InitGrid(CreateColumnBuilder(visible));
			RefreshData();
		}

		/// <summary>
		/// Returns the code from the value's EisCode attribute, or null when the value is null or
		/// the attribute lookup yields null.
		/// </summary>
		private static string GetКодПоступленияКратко(КодПоступленияСредств? кодПоступления)
		{
			return кодПоступления?.GetAttribute<Costs.Domain.EisMappings.EisCodeAttribute>()?.Code;
		}

		/// <summary>
		/// Недвижимость gets a fixed full text; any other value uses its description, and null
		/// yields null.
		/// </summary>
		private static string GetКодПоступленияРасшифровка(КодПоступленияСредств? кодПоступления)
		{
			return кодПоступления == КодПоступленияСредств.Недвижимость ? "Субсидии на иные цели и на осуществление капитальных вложений в объекты капитального строительства государственной (муниципальной) собственности или приобретение объектов недвижимого имущества в государственную (муниципальную) собственность" : кодПоступления?.GetDotnetDescription();
		}

		public void RefreshData()
		{
			RefreshGrid();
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
			this.SuspendLayout();
			this.dxGridView.Size = new Size(692, 360);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Name = "ПланОплатыКонтрактаКонтрактаListControl";
			this.Size = new Size(692, 391);
			this.Controls.SetChildIndex(this.dxGridView, 0);
			this.ResumeLayout(false);
		}
	}

	class MonthObject : IComparable
	{
		private readonly int? _month;
		private readonly System.Globalization.CultureInfo _culture;

		/// <summary>
		/// Accepts null or 1 to 12. Numbers such as 0 or 13 throw, while null passes the range test
		/// because lifted comparisons with null are false. A null culture falls back to the current
		/// culture.
		/// </summary>
		public MonthObject(int? month, System.Globalization.CultureInfo culture)
		{
			if (month < 1 || month > 12)
			{
				if (month != null) throw new ArgumentException(nameof(month));
			}
			_month = month;
			_culture = culture ?? System.Globalization.CultureInfo.CurrentCulture;
		}

		/// <summary>
		/// Orders by month number through GetHashCode, so an empty month (0) sorts before January.
		/// Any object that is not a MonthObject makes this instance compare as smaller.
		/// </summary>
		public int CompareTo(object obj)
		{
			var o = obj as MonthObject;
			if (o == null) return -1;

			return Comparer<int>.Default.Compare(GetHashCode(), o.GetHashCode());
		}

		public override bool Equals(object obj)
		{
			var value = obj as MonthObject;
			if (value == null) return false;

			return _month == value._month;
		}

		/// <summary>
		/// Month number, or 0 when empty; CompareTo depends on this for ordering.
		/// </summary>
		public override int GetHashCode()
		{
			return _month ?? 0;
		}

		public override string ToString()
		{
			// Formats the full month name in the stored culture. The fixed year and day only serve
			// to build a valid date, so 3 always yields March's name.
			if (_month == null) return "";
			return new DateTime(2015, _month.Value, 1).ToString("MMMM", _culture);
		}
	}
}
