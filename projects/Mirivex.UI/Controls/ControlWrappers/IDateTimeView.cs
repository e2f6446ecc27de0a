/*
 * Date-time editor contract: nullable get and set, a value state read, a user-change event and a
 * date-only mode.
 */
using System;
using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
	public interface IDateTimeView
	{
		event EventHandler DateTimeUserChanged;
		void SetValue(DateTime? value);
		ValueState<DateTime?> GetValueState();
		DateTime? GetValue();

		void OnlyDate();
	}
}
