/*
 * Base contract for analytics views: refresh and item-click events, plus ClearList to empty the
 * shown rows.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Аналитики.Common
{
	public interface IАналитикаWithEditorView : IView
	{
		event EventHandler RefreshClicked;

		void ClearList();

		event EntityIntIdActionHandler ItemClicked;
	}
}
