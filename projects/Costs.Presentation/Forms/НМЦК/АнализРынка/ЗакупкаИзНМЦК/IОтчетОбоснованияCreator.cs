/*
 * Builds ОбычныйОтчет reports in two variants and gives the template file name for each.
 */
using Mirivex.Excel;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК
{
	public interface IОтчетОбоснованияCreator
	{
		ОбычныйОтчет CreateОтчетНМЦКАР();
		ОбычныйОтчет CreateОтчетНМЦКМед();

		string GetNmckTemplateFileName();

		string GetNmckMedTemplateFileName();
	}
}
