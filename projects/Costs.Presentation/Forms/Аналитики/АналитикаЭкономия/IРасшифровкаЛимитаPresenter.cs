/*
 * A presenter that is run with one АналитикаЭкономияRecordDto. Its provider hands out such
 * presenters through GetPresenter and, being an IPresenterProvider, can also activate them.
 */
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
	public interface IРасшифровкаЛимитаPresenter : IPresenter
	{
		void Run(АналитикаЭкономияRecordDto record);
	}

	public interface IРасшифровкаЛимитаPresenterProvider : IPresenterProvider
	{
		IРасшифровкаЛимитаPresenter GetPresenter();
	}
}
