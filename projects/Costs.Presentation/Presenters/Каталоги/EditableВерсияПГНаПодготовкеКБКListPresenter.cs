/*
 * Configures an editable grid as a read-only list of КБК totals, with rows keyed by Кбк.Код. The
 * first column shows that code, 200 wide and sorted ascending by default. Five decimal columns
 * follow, 100 wide with summaries: Всего, then НаФинансовыйГод, НаПервыйПлановыйГод,
 * НаВторойПлановыйГод and НаПоследующиеГоды.
 */
using System.Windows.Forms;
using Mirivex.Controls.EditableDxGrid;
using Costs.Domain.ПГ20;

namespace Costs.Presentation.Presenters.Каталоги
{
	/// <summary>
	///  Presenter списка КБК с итоговыми показателями по позициям ПГ
	/// </summary>
	internal class EditableВерсияПГНаПодготовкеКБКListPresenter : EditableObjectListPresenter<ИтоговыеПоказателиПоПозициямПГ>
	{
		/// <summary>
		/// The key selector reads Кбк.Код, so rows with the same code share a key, and a null Кбк
		/// throws whenever the key is read.
		/// </summary>
		public EditableВерсияПГНаПодготовкеКБКListPresenter(EditableDXGridView grid)
            : base(grid, ИтоговыеПоказателиПоПозициямПГ => ИтоговыеПоказателиПоПозициямПГ.Кбк.Код)
        {
	        String("КБК", column => column.Кбк.Код)
	            .WidthByDefault(200)
	            .SortByDefault(SortOrder.Ascending)
	            .ReadOnly()
	            .Decimal("Всего", column => column.Всего)
	            .Summary()
	            .WidthByDefault(100)
	            .ReadOnly()	                          
	            .Decimal("Финансовый год", column => column.НаФинансовыйГод)
	            .Summary()
	            .WidthByDefault(100)
	            .ReadOnly()            
	            .Decimal("Первый плановый год", column => column.НаПервыйПлановыйГод)
	            .Summary()
	            .WidthByDefault(100)
	            .ReadOnly()
                .Decimal("Второй плановый год", column => column.НаВторойПлановыйГод)
                .Summary()
	            .WidthByDefault(100)
	            .ReadOnly()
	            .Decimal("Последующие годы", column => column.НаПоследующиеГоды)
	            .Summary()
	            .WidthByDefault(100)
	            .ReadOnly();
                           
        }
    }
}
