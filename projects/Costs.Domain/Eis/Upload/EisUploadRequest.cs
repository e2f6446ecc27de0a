/*
 * Carries one upload or result-poll call: law, client settings, reference id, document and phase.
 */
using System.Xml;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Eis.Upload
{
	public class EisUploadRequest
	{
		public Закон Закон;
		public Domain.ИнтеграцияООС.UploadClientSettings UploadClientSettings;
		public string RefId;
		public XmlDocument Xml;
		public EisUploadPhase Phase;
	}
}
