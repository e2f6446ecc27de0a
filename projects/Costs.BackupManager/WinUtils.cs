namespace Costs.BackupManager
{
    using System;
    using System.Diagnostics;
    using System.Security.Principal;
    using Mirivex.Clr;

    class WinUtils
    {
        /// <summary>
        /// Проверяет, является ли процесс администратором
        /// </summary>
        public static bool IsAdministrator()
        {
            // Under UAC a non-elevated process of an administrator account gets false here.
            return (new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Перезапускает текущий процесс с запросом прав администратора
        /// </summary>
        /// <param name="parameters">Параметры пуска в том виде, в котором их получает метод Main(string[])</param>
        /// <returns>True, если процесс удалось запустить, false, если отменил запрос прав администратора.</returns>
        public static bool RestartAsAdmin(string parameters, ILog log)
        {
            var exeName = Process.GetCurrentProcess().MainModule.FileName;
            var elevatedProcessInfo = new ProcessStartInfo(exeName);
            // The "runas" verb asks for elevation and only works with UseShellExecute set to true.
            elevatedProcessInfo.Verb = "runas";
            elevatedProcessInfo.Arguments = parameters;
            elevatedProcessInfo.UseShellExecute = true;

            // Any start failure lands in the catch, not only a refused elevation prompt, and is
            // reported as false.
            try
            {
                // Returns once the new process starts; the current process is not ended here.
                Process.Start(elevatedProcessInfo);
                return true;
            }
            catch (Exception ex)
            {
                // Нажали Отменить в окне запроса UAK
                log.Error("Не получилось запустить процесс {0}: {1}", exeName, ex);
                return false;
            }
        }
    }

}
