/*
 * Holds the configuration and search-index directory paths for the running application, both
 * computed from Application.ProductName through CostsPaths.
 */
using System.Windows.Forms;
using ApplicationsConstants;

namespace Mirivex.Controls
{
    /// <summary>
    /// Класс с вспомогательными методами для получения путей для приложения
    /// </summary>
    public class PathManager
    {
        private static PathManager instance;
        public string ConfigDirPath { get; set; }
        public string LuceneIndexDirPath { get; set; }

        private PathManager()
        {
            ConfigDirPath = CostsPaths.ConfigPathByProductName(Application.ProductName);
            LuceneIndexDirPath = CostsPaths.LuceneIndexPathByProductName(Application.ProductName);
        }

        /// <summary>
        /// The instance is built on first access and reused afterwards. The setters can replace
        /// either computed path.
        /// </summary>
        public static PathManager Instance => instance ?? (instance = new PathManager());
    }
}
