/*
 * Read-only view of a decree, produced by DecreeInfoData.Map. It also carries the comments of its
 * latest revision instead of the full revision list.
 */
using System;
using System.Collections.Generic;

namespace Costs.Decree.Models
{
    public class DecreeInfo
    {
        public Guid Guid { get; set; }
        public КодПостановления УсловныйКод { get; set; }
        public ЗаконEnum Закон { get; set; }
        public string КороткоеОписание { get; set; }
        public DecreeGroupEnum? ГруппаПостановлений { get; set; }
        public string ИмяПостановления { get; set; }
        public string ИмяПостановленияКороткое { get; set; }
        public string ДопИнформация { get; set; }
        public DecreeInfoExternalLink СсылкаНаПостановление { get; set; }
        public string Памятка { get; set; }
        public РекомендацияПоПостановлению РекомендацияПоПостановлению { get; set; }
        /// <summary>
        /// Null when the source decree has no revisions.
        /// </summary>
        public IReadOnlyList<IDecreeCommentData> КомментарииПоследнейРедакцииПостановления { get; set; }
    }
}
