using Newtonsoft.Json;

namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    /// <summary>
    /// Carries a КодНпа and whether exceptions may be entered against that code.
    /// </summary>
    public class НпаInfo
    {
        /// <summary>
        /// Уникальный код документа в СПУ, (для документа) совпадает с Кодом НПА из базы
        /// </summary>
        public string КодНпа { get; set; }
        /// <summary>
        /// Признак, что по нпа допускается внесение исключений
        /// </summary>
        public bool ДопускаютсяИсключения { get; set; }
    }
}
