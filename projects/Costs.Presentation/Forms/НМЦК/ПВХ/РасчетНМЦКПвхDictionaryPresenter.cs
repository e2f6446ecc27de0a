using System;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Mirivex.Presentation;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.ПВХ
{
	/// <summary>
	/// Register of the PVC price calculations: lists them and opens each in its editor.
	/// </summary>
	public class РасчетНМЦКПвхDictionaryPresenter : SimpleFillDictionaryPresenter<РасчетНМЦКПвх>
	{
		public РасчетНМЦКПвхDictionaryPresenter(
			PresenterId id,
			IDictionaryView dictionaryView,
			IEntityService<РасчетНМЦКПвх> entityService,
			Func<bool?, IAggregateRootEditor<РасчетНМЦКПвх>> editorProvider)
			: base(id, dictionaryView, entityService, editorProvider)
		{
		}
	}
}
