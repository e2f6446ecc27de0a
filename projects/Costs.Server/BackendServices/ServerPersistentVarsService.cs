using System;
using System.Globalization;
using System.IO;
using ApplicationsConstants;
using Newtonsoft.Json;

namespace Costs.Server.BackendServices
{
	/// <summary>
	/// Сервис для сохранения переменных сервера в файле.
	/// </summary>
	internal class ServerPersistentVarsService
	{
		/// <summary>
		/// Получить дату отправки резервной копии в облако
		/// </summary>
		public DateTime? GetПоследняяОтправкаРезервнойКопииВОблако()
		{
			var path = GetCloudBackupConfigPath();
			CloudBackupData data;
			try
			{
				data = JsonConvert.DeserializeObject<CloudBackupData>(File.ReadAllText(path));
			}
			catch
			{
				// A missing file, a read error or bad JSON all give null instead of an exception.
				return null;
			}
			if (data?.SentUtc == null)
			{
				return null;
			}

			// The "O" format written by the setter ends in Z, and RoundtripKind keeps it, so the
			// value is parsed as UTC before ToLocalTime.
			if (!DateTime.TryParse(data?.SentUtc, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var val))
			{
				return null;
			}

			return val.ToLocalTime();
		}

		/// <summary>
		/// Сохранить дату отправки резервной копии в облако
		/// </summary>
		public void SetПоследняяОтправкаРезервнойКопииВОблако(DateTime? dateTime)
		{
			// A null argument stores a null SentUtc, which the getter reads back as null.
			var data = new CloudBackupData
			{ 
				SentUtc = dateTime?.ToUniversalTime().ToString("O"),
			};
			//поиск пути к файлу
			var file = GetCloudBackupConfigPath();
			//поиск пути к папке
			var dir = Path.GetDirectoryName(file); 
			//проверка существования папки
			if (!Directory.Exists(dir))
			{
				// File.WriteAllText does not create missing folders, so the folder is created
				// first.
				Directory.CreateDirectory(dir);
			}
			//запись в файл
			File.WriteAllText(file, JsonConvert.SerializeObject(data, Formatting.Indented));
		}

		/// <summary>
		/// Получить полный путь к файлу с настройками
		/// </summary>
		private string GetCloudBackupConfigPath()
		{
			return Path.Combine(CostsPaths.ServerVarsPath, "cloud-backup.json");
		}

		/// <summary>
		/// Структура данных с перемеными
		/// </summary>
		private class CloudBackupData
		{
			public string SentUtc { get; set; }
		}
	}
}
