/*
 * TemplateRange is a named span of rows. TemplateTable groups adjacent ranges; its top, bottom and
 * height are recomputed from Templates on each access, and Min and Max throw on an empty list.
 * Template names are compared lowercased with braces trimmed, and null becomes "".
 */
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Excel.NPOI
{
	class TemplateRange
	{
		public string Name { get; set; }
		public int StartRowIndex { get; set; }
		public int EndRowIndex { get; set; }
	}

	class TemplateTable
	{
		public List<TemplateRange> Templates { get; private set; }

		public int TemplateTop => Templates.Min(x => x.StartRowIndex);
		public int TemplateBottom => Templates.Max(x => x.EndRowIndex);
		public int TemplateHeight => TemplateBottom - TemplateTop + 1;

		public List<string> GetTemplateNamesLower() => Templates.Select(x => ClearTemplateCellName(x.Name)).ToList();

		public static string ClearTemplateCellName(string templateName) => templateName == null ? "" : templateName.ToLower().Trim('{', '}');

		public TemplateTable()
		{
			Templates = new List<TemplateRange>();
		}
	}
}
