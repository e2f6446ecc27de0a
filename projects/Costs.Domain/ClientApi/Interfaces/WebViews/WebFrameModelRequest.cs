namespace Costs.ClientApi.Interfaces.WebViews
{
    /// <summary>
    /// Модель для записи входных параметров запроса к модели экшенов (действий) (IWebFrameModel)
    /// </summary>
    public class WebFrameModelRequest
    {
        /// <summary>
        /// This is the only input carried to the action logic.
        /// </summary>
        public string SessionId { get; set; }
    }
}
