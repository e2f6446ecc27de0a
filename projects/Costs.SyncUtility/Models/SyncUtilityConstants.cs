/*
 * Shared folder names, archive header, extension and dialog filter for the backup restore; the
 * header is matched as ASCII at the start of the decompressed archive.
 */
namespace Costs.SyncUtility.Models
{
	public static class SyncUtilityConstants
	{
		public const string CostsDataSubFolder = "data";
		public const string CostsFilesSubFolder = "files";

		public const string ArchiveHeader = "MirivexGZip";
		public const string BackupFileExtension = "eebak";

		public const string FileDialogFilter = "Резервная копия БД Эконом Эксперт (*.eebak)|*.eebak";

		public static readonly string AppTitle = "Эконом Эксперт. Перенос данных";
	}
}
