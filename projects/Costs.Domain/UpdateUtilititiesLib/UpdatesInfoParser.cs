/*
 * Parses an update-list XML string into UpdateItems. External resources are not resolved because
 * XmlResolver is null. Any load or parse error is rethrown as an UpdateUtilitiesException with the
 * unknown-format reason.
 */
using System;
using System.Linq;
using System.Xml;
using Costs.Domain;

namespace Costs.UpdateUtilititiesLib
{
	public static class UpdatesInfoParser
	{
		public static System.Collections.Generic.List<UpdateItem> ParseXmlString(string xmlString)
		{
			try
			{
				var xml = new XmlDocument();
				xml.XmlResolver = null;
				xml.LoadXml(xmlString);

				return UpdateItem.ParseList(xml).ToList();
			}
			catch (Exception ex)
			{
				throw new UpdateUtilitiesException("Ошибка разбора XML с информацией о новых версиях",
				                                   UpdateUtilitiesExceptionReason.НеизвестныйФорматОтветаСервераОбновлений, ex);
			}
		}
	}
}
