/*
 * Group of templates on touching rows, with its top in the template and its top after being moved
 * on the working sheet.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	internal class TableRange
	{
		public TemplateList Templates { get; private set; }
		public int TemplateTop 
		{
			get { return Templates.GetHighest().StartRow; }
		}
		public int WorkingTop { get; set; }	// положение сдвинутого блока в рабочем листе

		public TableRange()
		{
			Templates = new TemplateList();
		}
	}
}
