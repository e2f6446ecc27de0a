/*
 * The list form of the PVC price calculations. The base grid view gets its columns from
 * CreateColumnBuilder, and the dependencies button is hidden.
 */
using Costs.Domain.РасчетНМЦК.ПВХ;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.Forms.НМЦК.ПВХ
{
	/// <summary>
	/// Register of the PVC price calculations.
	/// </summary>
	public class РасчетНМЦКПвхDictionaryView : SimpleDxGridDictionaryView<РасчетНМЦКПвх>
	{
		public РасчетНМЦКПвхDictionaryView()
		{
			InitializeComponent();
			// The dependencies button is hidden for this list.
			SetDependenciesButtonVisible(false);
		}

		protected override ColumnBuilder<РасчетНМЦКПвх> CreateColumnBuilder()
		{
			// The columns are the name (300 wide), the total with thousands separators and two
			// decimals, and the calculation date.
			return new ColumnBuilder<РасчетНМЦКПвх>()
				.String("Название", z => z.Название)
				.Width(300)
				.Decimal("НМЦК", z => z.СуммаНМЦК, "{0:#,0.00}")
				.Date("Дата расчета", z => z.ДатаРасчета);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(626, 404);
			this.Name = "РасчетНМЦКПвхDictionaryView";
			this.Text = "Расчеты НМЦК (ПВХ)";
			this.ResumeLayout(false);
		}
	}
}
