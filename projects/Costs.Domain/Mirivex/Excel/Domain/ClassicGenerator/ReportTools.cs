/*
 * Sums template heights over a sheet's lines to get the rows its body needs; lines with no
 * matching template add nothing.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	internal class ReportTools
	{
		public static int CalculateHeight(TemplateList templates, IЛистОбычногоОтчета листОтчета)
		{
			int height = 0;
			foreach (var line in листОтчета.Lines)
			{
				if (templates.IsExistWithName(line.Type))
				{
					int heightDelta = templates.GetByName(line.Type).Height;
					height += heightDelta;
				}
			}

			return height;
		}
	}
}
