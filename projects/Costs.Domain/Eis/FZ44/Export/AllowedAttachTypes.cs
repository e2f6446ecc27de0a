/*
 * Holds two attachment extension lists; TypesДляИсполнения matches Types except that it leaves out
 * html, htm and xml.
 */
namespace Costs.Eis.FZ44.Export
{
	/// <summary>
	/// Типы файлов документов, разрешенных для прикрепления схемами КС-ФЗ №94
	/// </summary>
	public class AllowedAttachTypes
	{
		public static string[] Types = { "pdf", "doc", "docx", "rtf", "xls", "xlsx", "jpg", "jpeg", "bmp", "tif", "tiff", "txt", "zip", "rar", "gif", "csv", "odp", "odf", "ods", "odt", "sxc", "sxw", "html", "htm", "xml" };

		public static string[] TypesДляИсполнения = { "pdf", "doc", "docx", "rtf", "xls", "xlsx", "jpg", "jpeg", "bmp", "tif", "tiff", "txt", "zip", "rar", "gif", "csv", "odp", "odf", "ods", "odt", "sxc", "sxw" };
	}
}
