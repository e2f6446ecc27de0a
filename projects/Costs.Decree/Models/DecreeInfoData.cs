/*
 * Stored decree definition with its revisions. Map flattens it into DecreeInfo: descriptive fields
 * are copied as is, and from the revisions only the comments of the latest one are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Models
{
    public class DecreeInfoData
    {
        /// <summary>
        /// Map does not use these decree-level comments; only revision comments reach DecreeInfo.
        /// </summary>
        public IReadOnlyList<DecreeCommentData> Comments { get; set; } = new List<DecreeCommentData>(0);
        public IReadOnlyList<DecreeRevisionInfoData> РедакцииПостановлений { get; set; } = new List<DecreeRevisionInfoData>(0);
        public Guid Guid { get; set; }
        public ЗаконEnum Закон { get; set; }
        public КодПостановления УсловныйКод { get; set; }
        public string КороткоеОписание { get; set; }
        public string ИмяПостановления { get; set; }
        public string ИмяПостановленияКороткое { get; set; }
        public string ДопИнформация { get; set; }
        public DecreeInfoExternalLink СсылкаНаПостановление { get; set; }
        public string Памятка { get; set; }
        public РекомендацияПоПостановлению РекомендацияПоПостановлению { get; set; }
        public DecreeGroupEnum? ГруппаПостановлений { get; set; }

        public DecreeInfo Map()
        {
            // Revisions are sorted by To, with a missing To treated as the largest date, and the
            // last one is taken. So one revision ending on some date plus one with no To yields
            // the open-ended one. Because OrderBy is stable, several open-ended revisions resolve
            // to the last of them in list order. An empty list yields null.
            return new DecreeInfo
            {
                Guid = Guid,
                Закон = Закон,
                УсловныйКод = УсловныйКод,
                РекомендацияПоПостановлению = РекомендацияПоПостановлению,
                ИмяПостановления = ИмяПостановления,
                ИмяПостановленияКороткое = ИмяПостановленияКороткое,
                СсылкаНаПостановление = СсылкаНаПостановление,
                КороткоеОписание = КороткоеОписание,
                ГруппаПостановлений = ГруппаПостановлений,
                Памятка = Памятка,
                ДопИнформация = ДопИнформация,
                КомментарииПоследнейРедакцииПостановления = РедакцииПостановлений.OrderBy(c => c.To ?? DateTimeOffset.MaxValue).LastOrDefault()?.Comments
            };
        }
    }
}
