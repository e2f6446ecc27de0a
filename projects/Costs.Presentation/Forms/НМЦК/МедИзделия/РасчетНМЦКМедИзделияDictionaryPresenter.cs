using System;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Mirivex.Presentation;
using Mirivex.Presentation.ListPresenters;
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
	/// <summary>
	/// Список расчетов НМЦК медицинских изделий: открывает расчет в редакторе, добавляет и удаляет.
	/// </summary>
	public class РасчетНМЦКМедИзделияDictionaryPresenter
		: SimpleFillDictionaryPresenter<РасчетНМЦКМедИзделия>
	{
		public РасчетНМЦКМедИзделияDictionaryPresenter(
			PresenterId id,
			IDictionaryView dictionaryView,
			IEntityService<РасчетНМЦКМедИзделия> entityService,
			Func<bool?, IAggregateRootEditor<РасчетНМЦКМедИзделия>> editorProvider)
			: base(id, dictionaryView, entityService, editorProvider)
		{
		}
	}
}
