using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Skp.Standard.Общее.Extentions
{
	public static class IЭтапСкпExtensions
	{
		public static IEnumerable<IЭтапСкп> ResolveCycleDependency(this IEnumerable<IЭтапСкп> stages, IЭтапСкп currentStage, List<IЭтапСкп> пройденныеЭтапы)
		{
			//чтобы цикл не зациклился, разрешим 2 обработки.
			//тогда сможем рассчитать от начальной дты до кольца, и потом
			//внутри кольца.
			return stages.Where(x => пройденныеЭтапы.Count(s => s == currentStage) > 2);
		}
	}

}
