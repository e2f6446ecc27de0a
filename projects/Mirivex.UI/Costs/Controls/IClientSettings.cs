/*
 * Client settings with a zoom percent, several flags, a reported version string and an ID array,
 * plus a service that shows and closes a wait form.
 */
namespace Costs.Controls
{
	public interface IClientSettings
	{
		int WebZoomPercent { get; set; }
		bool ОткрыватьНовостиПриЗапуске { get; set; }
		bool ОтключитьВеб { get; set; }
		bool DetachWeb { get; set; }
		bool KeepЗакупкаTabOpen { get; set; }
		string ReportedUpdatedVersion { get; set; }

		bool ОтключитьВосстановлениеВкладокПриЗапуске { get; set; }
        int[] ЗакупкиIds { get; set; }
    }

	public interface IWaitFormService
	{
		void ShowWaitForm();

		void CloseWaitForm();
	}
}
