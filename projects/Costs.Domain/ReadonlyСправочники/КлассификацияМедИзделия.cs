/*
 * Two-value classification whose aliases map МедицинскоеИзделие to "false" and
 * НеМедицинскоеИзделие to "true". ToМедИзделиеEnum maps null to НеЗадано, МедицинскоеИзделие to
 * МедИзделие, and the other value to НеМедИзделие.
 */
using Costs.Domain.Контракты;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ReadonlyСправочники
{
	public enum КлассификацияМедИзделия
	{
		[Alias("false")]
		МедицинскоеИзделие = 0,
		[Alias("true")]
		НеМедицинскоеИзделие = 1,
	}
	public static class КлассификацияМедИзделияExtensions
	{
		public static МедИзделиеEnum ToМедИзделиеEnum(this КлассификацияМедИзделия? классификацияМедИзделия)
		{
			if (классификацияМедИзделия == null)
			{
				return МедИзделиеEnum.НеЗадано;
			}

			if (классификацияМедИзделия == КлассификацияМедИзделия.МедицинскоеИзделие)
			{
				return МедИзделиеEnum.МедИзделие;
			}

			return МедИзделиеEnum.НеМедИзделие;
		}
	}
}
