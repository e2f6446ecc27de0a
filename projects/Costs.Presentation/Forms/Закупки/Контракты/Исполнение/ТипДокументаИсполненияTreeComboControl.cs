/*
 * Tree combo lookup for contract execution document types; it adds only designer initialization to
 * the generic base control.
 */
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Controls.TreeComboLookupControls;


namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	public partial class ТипДокументаИсполненияTreeComboControl : TreeComboControl<ТипДокументаИсполненияКонтракта>
	{
		public ТипДокументаИсполненияTreeComboControl()
		{
			InitializeComponent();
		}
	}


}
