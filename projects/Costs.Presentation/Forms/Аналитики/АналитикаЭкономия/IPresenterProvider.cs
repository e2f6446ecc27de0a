/*
 * Single-method contract that takes an IPresenter and activates it.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
	public interface IPresenterProvider
	{
		void Activate(IPresenter presenter);
	}
}
