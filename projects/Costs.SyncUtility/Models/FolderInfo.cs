using System.IO;
using System.Linq;

namespace Costs.SyncUtility.Models
{
	/// <summary>
	/// Number and total size of the files in a folder and all its subfolders.
	/// </summary>
	public class FolderInfo
	{
		public FolderInfo(string path)
		{
			var files = new DirectoryInfo(path).GetFiles("*", SearchOption.AllDirectories);
			TotalFileCount = files.Length;
			TotalSize = files.Sum(f => f.Length);
		}

		public int TotalFileCount { get; }

		public long TotalSize { get; }
	}
}
