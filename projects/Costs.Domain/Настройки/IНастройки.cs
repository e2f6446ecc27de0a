using System;

namespace Costs.Настройки
{
    /// <summary>
    /// The client's own settings as the settings dialog, the skin manager and the upload settings read and write them:
    /// hints, proxy, the Internet check at start and the chosen skin (with the date it was chosen).
    /// </summary>
    public interface IНастройки
    {
        bool ПоказыватьПодсказки { get; set; }

        ProxySettings ProxySettings { get; set; }

        bool ПроверятьСеть { get; set; }

        string Skin { get; set; }

        DateTime? SkinSetDate { get; set; }
    }
}
