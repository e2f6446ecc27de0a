/*
 * Lets a combo box of ЧастьГода entries act as a DateTime source for the year from годProvider.
 * FillElements must run first: it stores the entries, lists their descriptions and selects the
 * first one. Reading Value builds a ПериодToDate for the selected entry and lets funcВыборДаты
 * pick a date from it. Setting Value selects the first entry whose start or end day equals the
 * date.
 */
using System;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard.Периоды;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
	public class ПериодToDateDataSource : IDataSource<DateTime>,
		IObservableValueSource<DateTime>,
		IObservableValueProvider<DateTime>
	{
		private readonly IComboBoxLookupWrapper combo;
		private readonly IValueProvider<int> годProvider;
		private readonly Func<ПериодToDate, DateTime> funcВыборДаты;
		/// <summary>
		/// Null until FillElements runs, so reading or setting Value before then throws.
		/// </summary>
		private ЧастьГода[] values;
		public ПериодToDateDataSource(IComboBoxLookupWrapper combo, IValueProvider<int> годProvider, Func<ПериодToDate, DateTime> funcВыборДаты)
		{
			this.combo = combo;
			this.годProvider = годProvider;
			this.funcВыборДаты = funcВыборДаты;
		}

	    public event ValueActionHandler<DateTime> ValueChanged;

	    public event EventHandler ValueSet;

	    public void FireValueChanged()
	    {
			ValueChanged?.Invoke(this, new ValueEventArgs<DateTime>(ValueState<DateTime>.Valid(Value)));
		}

		public DateTime Value
		{
			get
			{
				return funcВыборДаты(new ПериодToDate(годProvider.Value, values[combo.SelectedIndex]));
			}
			set
			{
				// If no entry matches, the selection stays unchanged and no error is shown.
				for (int i = 0; i < values.Length; i++)
				{
					var период = new ПериодToDate(годProvider.Value, values[i]);
					if (период.Contains(value))
					{
						combo.SelectedIndex = i;
						break;
					}
				}
			}
		}
		
		public void ResetToDefault()
	    {
		   
	    }

		public void ShowUserValidationResult()
		{
			if(!IsValid)
				combo.ShowError("Поле должно быть заполнено");
		}
		public bool IsValid
		{
			// An index of -1 means no entry is selected; in that state reading Value would index
			// outside values.
			get { return combo.SelectedIndex >= 0; }
		}

		public void FillElements(ЧастьГода[] элементы)
		{
			values = элементы;
			combo.Clear();
			foreach (var component in элементы)
			{
				combo.Add(component.GetDescription());
			}
			combo.SelectedIndex = 0;
		}
	}
}
