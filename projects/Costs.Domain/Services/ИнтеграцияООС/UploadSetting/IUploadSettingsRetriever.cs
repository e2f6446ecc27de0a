using Costs.Domain.ИнтеграцияООС;

namespace Costs.Domain.Services.ИнтеграцияООС.UploadSetting
{
	public interface IUploadSettingsRetriever
	{
		/// <summary>
		/// The customer's settings for talking to the EIS; null when none are set.
		/// </summary>
		UploadClientSettings Retrieve(int заказчикId);
	}
}
