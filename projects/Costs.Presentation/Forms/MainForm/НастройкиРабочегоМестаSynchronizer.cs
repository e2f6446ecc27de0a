/*
 * Translates between the client settings object and a flat values object that the settings control
 * reads and writes. Load copies the settings into a new values object, and Apply copies a values
 * object back. The restore-tabs option is inverted: the settings store a disable flag while the
 * values hold an enable flag, so both directions negate it. For example, a stored disable flag of
 * false loads as ВосстанавливатьВкладкиПриЗапуске = true.
 */
using System;
using Costs.Controls;

namespace Costs.Presentation.Forms.MainForm
{
	public class НастройкиРабочегоМестаSynchronizer
	{
		private readonly IClientSettings clientSettings;

		public НастройкиРабочегоМестаSynchronizer(IClientSettings clientSettings)
		{
			this.clientSettings = clientSettings;
		}

		public НастройкиРабочегоМестаValues Load()
		{
			return new НастройкиРабочегоМестаValues
			{
				ОткрыватьНовостиПриЗапуске = clientSettings.ОткрыватьНовостиПриЗапуске,
				ВосстанавливатьВкладкиПриЗапуске = !clientSettings.ОтключитьВосстановлениеВкладокПриЗапуске,
				ОтключитьВеб = clientSettings.ОтключитьВеб,
				DetachWeb = clientSettings.DetachWeb,
				KeepЗакупкаTabOpen = clientSettings.KeepЗакупкаTabOpen,
				WebZoomPercent = clientSettings.WebZoomPercent
			};
		}

		/// <summary>
		/// Each field is compared with the current setting and written only when it differs, so
		/// unchanged fields cause no assignment on clientSettings. For restore tabs, a value of
		/// true becomes false before it is compared with the stored disable flag.
		/// </summary>
		public void Apply(НастройкиРабочегоМестаValues values)
		{
			SetIfChanged(clientSettings.ОткрыватьНовостиПриЗапуске, values.ОткрыватьНовостиПриЗапуске, delegate(bool x)
			{
				clientSettings.ОткрыватьНовостиПриЗапуске = x;
			});
			SetIfChanged(clientSettings.ОтключитьВосстановлениеВкладокПриЗапуске, !values.ВосстанавливатьВкладкиПриЗапуске, delegate(bool x)
			{
				clientSettings.ОтключитьВосстановлениеВкладокПриЗапуске = x;
			});
			SetIfChanged(clientSettings.ОтключитьВеб, values.ОтключитьВеб, delegate(bool x)
			{
				clientSettings.ОтключитьВеб = x;
			});
			SetIfChanged(clientSettings.DetachWeb, values.DetachWeb, delegate(bool x)
			{
				clientSettings.DetachWeb = x;
			});
			SetIfChanged(clientSettings.KeepЗакупкаTabOpen, values.KeepЗакупкаTabOpen, delegate(bool x)
			{
				clientSettings.KeepЗакупкаTabOpen = x;
			});
			SetIfChanged(clientSettings.WebZoomPercent, values.WebZoomPercent, delegate(int x)
			{
				clientSettings.WebZoomPercent = x;
			});
		}

		/// <summary>
		/// object.Equals compares the boxed bool or int by value, so an equal value skips the
		/// setter entirely.
		/// </summary>
		private static void SetIfChanged<T>(T currentValue, T newValue, Action<T> setter)
		{
			if (!object.Equals(currentValue, newValue))
			{
				setter(newValue);
			}
		}
	}
}
