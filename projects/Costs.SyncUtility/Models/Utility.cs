/*
 * Static helpers for admin detection, the remembered backup path, Windows service control and a
 * check for running application processes.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;
using System.ServiceProcess;

namespace Costs.SyncUtility.Models
{
	public static class Utility
	{
		private static bool? _isAdmin;

		/// <summary>
		/// Запущена ли программа с правами администратора
		/// </summary>
		public static bool IsAdmin
		{
			get
			{
				// The role check is cached after the first call; a null identity returns false
				// without caching, so the next call tries again.
				if(!_isAdmin.HasValue)
				{
					var identity = WindowsIdentity.GetCurrent();
					if (identity == null)
						return false;
					var principal = new WindowsPrincipal(identity);
					_isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
				}
				return _isAdmin.Value;
			}
		}
		
		public static string LastBackupFileName
		{
			get
			{
				// Backed by application settings; a blank value falls back to backup.eebak, and
				// the setter saves the settings at once.
				var lastFileName = Properties.Settings.Default.LastFileName;
				if(string.IsNullOrWhiteSpace(lastFileName))
					return "backup.eebak";
					
				return lastFileName;
			}
			set
			{
				Properties.Settings.Default.LastFileName = value;
				Properties.Settings.Default.Save();
			}
		}
		
		public static bool IsServiceExist(string serviceName, bool throwOnError = false)
		{
			try 
			{
				using(var service = new ServiceController(serviceName))
				{
					// If the handle cannot be obtained, InvalidOperationException yields false;
					// other errors yield false unless throwOnError is set.
					return service.ServiceHandle != null;
				}
			}
			catch (InvalidOperationException)
			{
				// не получилось получить описатель сервиса
				return false;
			}
			catch (Exception)
			{
				// любая другая ошибка
				if(throwOnError)
					throw;
				return false;
			}
		}
		
		public static void StartService(string serviceName, bool throwOnError = true)
		{
			try
			{
				using(var service = new ServiceController(serviceName))
				{
					if(service.Status != ServiceControllerStatus.Running)
					{
						service.Start();
						// Waits at most one minute; a timeout throws, and that is rethrown only
						// when throwOnError is true.
						service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMinutes(1));
					}
				}
			}
			catch 
			{
				if(throwOnError)
					throw;
			}
		}
		
		public static void StopService(string serviceName, bool throwOnError = true)
		{
			try
			{
				using(var service = new ServiceController(serviceName))
				{
					if(service.Status != ServiceControllerStatus.Stopped)
					{
						service.Stop();
						// Unlike StartService, this wait has no timeout.
						service.WaitForStatus(ServiceControllerStatus.Stopped);
					}
				}
			}
			catch 
			{
				if(throwOnError)
					throw;
			}
		}
		
		public static bool IsAppRunning()
		{
			var processes = Process.GetProcesses();
			foreach(var process in processes)
			{
				string processName;
				try { processName = process.ProcessName; }
				catch(InvalidOperationException)
				{
					// не удалось получить имя процесса - пропускаем этот процесс
					continue;
				}
				// Any process whose name begins with the fixed prefix counts, compared
				// case-insensitively in the current culture; processes whose name cannot be read
				// are skipped.
				if(!string.IsNullOrEmpty(processName) && processName.StartsWith("Эконом-Эксперт", StringComparison.CurrentCultureIgnoreCase))
					return true;
			}
			return false;
		}
	}
}
