/*
 * Wraps one parsed notice record in an ImportDocumentWrapper with its registration number,
 * publication date, law marker and lot count. Any exception thrown while building the wrapper
 * becomes an error result from GenericWrapperCreator.
 */
using Costs.Eis.Scheme.Scheme223.Current;
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

namespace Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice
{
	public class Notice223WrapperCreator : IImportDocumentWrapperCreator<Notice223Intermediate, AdditionalEisXmlInfo>
	{
		/// <summary>
		/// Always yields a single wrapper per notice, or an error result if building it throws.
		/// </summary>
		public List<ImportDocumentWrapper> CreateWrappers(
			Notice223Intermediate intermediateDoc,
			AdditionalEisXmlInfo fileInfo
			)
		{
			string folderName = null;
			
			try
			{
				var result = new List<ImportDocumentWrapper>
				{
					new ImportDocumentWrapper
					{
						// A notice without a publication date gets DateTime.MinValue. ЧислоЛотов
						// enumerates Lots, so a null Lots list throws inside the try and leads to
						// the error result.
						РеестровыйНомерИзвещения = intermediateDoc.RegistrationNumber,
						ДатаПубликации = intermediateDoc.PublicationDateTime ?? DateTime.MinValue,
						Source = intermediateDoc,
						PacketId = null,
						Закон = Mirivex.Domain.Standard_1_2.Закон.ФЗ_223,
						ЧислоЛотов = intermediateDoc.Lots.Count()
					}
				};
				
				return result;
			}
			catch (Exception ex)
			{
				return GenericWrapperCreator.CreateErrorResult(" извещение " + intermediateDoc.RegistrationNumber, folderName, ex);
			}
		}
	}
}
