namespace Costs.Domain.Interfaces
{
    /// <summary>
    /// Представляет информацию по активному НПА.
    /// </summary>
    public class НпаInfo
    {
        /// <summary>
        /// Plain carrier for one act's code and its exceptions flag.
        /// </summary>
        public string КодНпа { get; set; }

        /// <summary>
        /// Признак, допускаются ли исключения для этого НПА.
        /// </summary>
        public bool ДопускаютсяИсключения { get; set; }
    }
}
