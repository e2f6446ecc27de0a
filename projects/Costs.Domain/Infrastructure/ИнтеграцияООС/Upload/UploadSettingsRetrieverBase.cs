/*
 * Supplies service URIs to settings retrievers: ProtocolUri and UploadUri are rebuilt from BaseUri
 * on each read, while UploadUri223 is a fixed absolute address.
 */
namespace Costs.Infrastructure.ИнтеграцияООС.Upload
{
	public class UploadSettingsRetrieverBase
	{
		protected string BaseUri { get; set; }

		protected System.Uri ProtocolUri => new System.Uri($"{BaseUri}/services/uploadResult");

		protected System.Uri UploadUri => new System.Uri($"{BaseUri}/services/upload");

		protected System.Uri UploadUri223 => new System.Uri("https://int.zakupki.gov.ru/223/integration/integration/upload");

		protected UploadSettingsRetrieverBase()
		{
			BaseUri = "https://int.zakupki.gov.ru/eis-integration";
		}
	}
}
