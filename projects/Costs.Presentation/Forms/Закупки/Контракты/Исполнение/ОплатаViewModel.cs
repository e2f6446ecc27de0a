using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Domain.Контракты;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	/// <summary>
	/// Модель документа об оплате
	/// </summary>
	[Mirivex.Clr.Standard.Description(@"Документ об оплате")]
	internal class ОплатаViewModel : ИИДокументViewModelBase<ДокументОбОплате, ОплатаViewModel>
	{
	}
}
