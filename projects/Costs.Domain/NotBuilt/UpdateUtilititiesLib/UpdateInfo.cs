/*
 * Keeps a list of published updates, sorted newest first, and decides which one the client may
 * install. Items come from XML through UpdateItem.ParseList or from JSON, where the version
 * travels as VersionString. GetLastVersion filters by licence expiry date and early-access flag
 * and picks the highest version. GetNewUpdate and GetLastAllowedUpdateForCurrentServerVersion
 * compare that pick with CurrentVersion, which must be a string that Version can parse.
 * GetChangelog joins the change notes between two versions.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace Costs.UpdateUtilititiesLib
{
    /// <summary>
    ///     Класс, описывающий список обновлений. Предполагается, что список обновлений постоянно растёт,но храниться целиком в БД или ресурсах программы не предполагается
    /// </summary>
    public class UpdateInfo
    {
        private List<UpdateItem> items;

        public UpdateInfo()
        {
        }

        public UpdateInfo(IEnumerable<UpdateItem> items, DateTime updateExpirationDate, string currentVersion, bool inEAP)
        {
            Items = items.ToList();
            LicenseUpdateExpirationDate = updateExpirationDate;
            InEAP = inEAP;
            CurrentVersion = currentVersion;
        }

        /// <summary>
        ///     Дата, до которой действует лицензирование обновлений
        /// </summary>
        public DateTime LicenseUpdateExpirationDate { get; set; }

        public bool InEAP { get; set; }

        /// <summary>
        ///     Текущая версия на клиенте
        /// </summary>
        public string CurrentVersion { get; set; }

        /// <summary>
        /// The setter and the getter both sort in place with UpdateItemComparer, so even items
        /// added to the returned list come out ordered on the next read; null stays null.
        /// </summary>
        [CanBeNull]
        public List<UpdateItem> Items
        {
            get
            {
                items?.Sort(new UpdateItemComparer());
                return items;
            }
            set
            {
                items = value?.ToList();
                items?.Sort(new UpdateItemComparer());
            }
        }

        public UpdateItem GetLastVersion()
        {
            return GetLastVersion(InEAP);
        }

        private UpdateItem GetLastVersion(bool inEAP)
        {
            if (Items == null)
                return null;
            // The | operator binds tighter than &&, so an item passes when its date is not past
            // LicenseUpdateExpirationDate and it is either not early-access or inEAP is true;
            // among those the highest version wins, and ties go to the latest date.
            return Items.Where(x => x.Date <= LicenseUpdateExpirationDate && !x.EAP | inEAP).OrderByDescending(x => x.Version).ThenByDescending(x => x.Date).FirstOrDefault();
        }

        public string GetChangelog(string upToVersion)
        {
            var ver = new Version(CurrentVersion);
            var up = new Version(upToVersion);
            // Takes versions strictly above CurrentVersion and up to and including upToVersion, in
            // Items order; for example, current 1.2 with target 1.4 yields 1.3 and 1.4 but not
            // 1.2.
            return BuildChangelog(Items.Where(x => x.Version > ver && x.Version <= up));
        }

        private String BuildChangelog(IEnumerable<UpdateItem> updateItems)
        {
            var c = new StringBuilder();
            foreach (var updateItem in updateItems)
            {
                c.AppendFormat("Версия {0}", updateItem.Version);
                c.AppendLine();
                // Splitting on line feeds and then trimming removes the carriage return of Windows
                // line ends, and blank lines are skipped; each item's block ends with an empty
                // line.
                foreach (var cline in updateItem.Changelog.Split('\n'))
                {
                    var trimmedLine = cline.TrimEnd('\r').Trim();
                    if (!string.IsNullOrEmpty(trimmedLine))
                    {
                        c.AppendFormat("{0}", trimmedLine);
                        c.AppendLine();
                    }
                }
                c.AppendLine();
            }
            return c.ToString();
        }

        public UpdateItem GetNewUpdate(bool? forceInEAP = null)
        {
            bool inEAP = forceInEAP ?? InEAP;
            var ui = GetLastVersion(inEAP);

            if (ui == null)
                return null;
            var ver = new Version(CurrentVersion);
            // Only a strictly newer version counts as an update: with CurrentVersion 2.0, a latest
            // allowed 2.0 gives null.
            if (ui.Version <= ver)
                return null;
            return ui;
        }

        public UpdateItem GetLastAllowedUpdateForCurrentServerVersion()
        {
            var v = GetLastVersion();
            if (v == null)
                return null;
            var ver = new Version(CurrentVersion);
            // Unlike GetNewUpdate, an equal version is kept: a latest 2.0 against current 2.0
            // returns that item, and only an older latest returns null.
            if (v.Version < ver)
                v = null;
            return v;

        }

        public DateTime GetLastUpdateDate()
        {
            if(this.Items.Count == 0)
                return DateTime.MinValue;
            return Items.Max(x => x.Date);
        }
        
    }

    public class UpdateItemComparer : IComparer<UpdateItem>
    {
        /// <summary>
        /// The parameters are named in reverse, so the second argument's date is compared with the
        /// first's; this orders later dates first and, on equal dates, higher versions first, while
        /// a null argument sorts after any item.
        /// </summary>
        public int Compare(UpdateItem y, UpdateItem x)
        {
            if (Equals(x, y))
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;
            var dateComparisonResult = x.Date.CompareTo(y.Date);
            if (dateComparisonResult != 0)
                return dateComparisonResult;
            return x.Version.CompareTo(y.Version);
        }
    }

    public class UpdateItem
    {

        public UpdateItem()
        {
        }

        public UpdateItem([NotNull] Version version, DateTime date, string link, string updateLink, string changelog)
        {
            Version = version;
            Date = date;
            Link = link;
            UpdateLink = updateLink;
            Changelog = changelog;
        }

        /// <summary>
        /// Excluded from JSON; the version is written and read through VersionString instead.
        /// </summary>
        [JsonIgnore]
        public Version Version { get; set; }

        public string VersionString
        {
            get => Version.ToString();
            set => Version = new Version(value);
        }

        /// <summary>
        ///     Дата публикации обновления
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        ///     Ссылка на страницу, описывающую обновление
        /// </summary>
        public string Link { get; set; }

        /// <summary>
        ///     Непосредственная ссылка для загрузки обновления
        /// </summary>
        public string UpdateLink { get; set; }

        /// <summary>
        ///     Описывает, что изменилось
        /// </summary>
        public string Changelog { get; set; }

        public bool EAP { get; set; }

        public static IEnumerable<UpdateItem> ParseList(XmlDocument doc)
        {
            var result = new List<UpdateItem>();
            // Only version elements directly under an updateinfo root that carry both number and
            // date attributes are read; other elements are skipped.
            foreach (XmlElement dev in doc.SelectNodes("updateinfo/version[@number][@date]"))
                result.Add(Parse(dev));
            return result;
        }

        private static UpdateItem Parse(XmlElement node)
        {
            var version = new Version(node.GetAttribute("number"));
            // The date attribute must match day.month.year with two-digit day and month, and it is
            // parsed with the current culture because the provider is null.
            var date = DateTime.ParseExact(node.GetAttribute("date"), "dd.MM.yyyy", null);
            var link = node["link"].InnerText;
            var updatelink = node["updatelink"];
            string updlink = null;
            if (updatelink != null)
                updlink = updatelink.InnerText;
            // Early access is marked only by the presence of an eap child element; its content is
            // not read.
            bool eap = node["eap"] != null;
            var changelog = node["changelog"].InnerText;
            return new UpdateItem(version, date, link, updlink, changelog) { EAP = eap };
        }

        public override bool Equals(object obj)
        {
            var p = obj as UpdateItem;
            if (p == null)
                return false;
            return Version == p.Version && Date == p.Date && Changelog == p.Changelog && Link == p.Link;
        }

        public override string ToString()
        {
            return string.Format("Версия {0} ({1:dd.MM.yyyy})", Version, Date);
        }
    }
}
