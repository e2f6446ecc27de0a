namespace Costs.Eis.ContractsAndNotifications
{
	public class AdditionalEisXmlInfo
	{
		// из-за недостающих таймзон в полученных от ЕИС строках дат публикации, используем дополнительное поле с таймзоной
		public int? PublishUtcOffset;

		public string XmlFileHash;
	}
}
