using System.Security.Cryptography.X509Certificates;

namespace Costs.Presentation
{
	public static class CertificateX509Utils
	{
		/// <summary>
		/// Создает диалоговое окно для выбора сертификата из хранилища
		/// </summary>
		/// <param name="title">Текст в заголовке диалога</param>
		/// <param name="message">Текст в поясняющем сообщении</param>
		/// <param name="storeName">Тип хранилища сертификатов</param>
		/// <param name="storeLocation">Расположение хранилища</param>
		/// <returns>X509Certificate-выбранного сертификата. null если не выбран</returns>
		/// <remarks>
		/// StoreName:
		/// https://msdn.microsoft.com/en-us/library/system.security.cryptography.x509certificates.storename(v=vs.110).aspx
		/// StoreLocation:
		/// https://msdn.microsoft.com/en-us/library/system.security.cryptography.x509certificates.storelocation(v=vs.110).aspx
		/// </remarks>
		public static X509Certificate2 SelectSertificateUI(string title, string message, StoreName storeName, StoreLocation storeLocation)
		{
			var store = new X509Store(storeName, storeLocation);
			try
			{
				store.Open(OpenFlags.ReadOnly);

				var certificateColection = X509Certificate2UI.SelectFromCollection(store.Certificates, title, message, X509SelectionFlag.SingleSelection);

				return certificateColection.Count > 0 ? certificateColection[0] : null;
			}
			finally
			{
				store.Close();
			}
		}
	}
}
