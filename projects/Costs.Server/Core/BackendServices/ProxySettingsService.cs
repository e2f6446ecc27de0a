using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Core.BackendServices
{
	/// <summary>
	/// Доступ к настройкам прокси для скачивания обновлений
	/// </summary>
	public class ProxySettingsService
	{
        public ProxySettingsService(IUnitOfWorkFactory uowFactory)
        {
            this.uowFactory = uowFactory;
        }

        private readonly IUnitOfWorkFactory uowFactory;

		/// <summary>
		/// Получить настройки проксикачиваний
		/// </summary>
		/// <returns></returns>
		public Настройки.ProxySettings GetProxy()
		{
			Настройки.ProxySettings result;
            var storage = new KeyValueDbStorage(uowFactory);
			// Settings that are absent or fail to parse are not an error; callers then get
			// ProxySettings.Empty instead of null.
			if (!Настройки.ProxySettings.TryParse(storage.LoadValue(ProxySettingsName), out result))
			{
				return Настройки.ProxySettings.Empty;
			}
			return result;
		}

		/// <summary>
		/// Сохранить Настройки проксикачиваний
		/// </summary>
		/// <param name="proxySettings"></param>
		public void SetProxy(Настройки.ProxySettings proxySettings)
		{
            var storage = new KeyValueDbStorage(uowFactory);
            // Overwrites the single "ProxySettings" key; GetProxy must be able to parse whatever
            // Serialize writes here.
            storage.SaveKeyValue(ProxySettingsName, proxySettings.Serialize());
		}

		/// <summary>
		/// Storage key shared by reads and writes; renaming it orphans settings already saved.
		/// </summary>
		private const string ProxySettingsName = "ProxySettings";
	}
}
