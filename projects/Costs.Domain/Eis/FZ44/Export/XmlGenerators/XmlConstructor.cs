/*
 * Builds an XmlDocument through a fluent, stateful cursor. Callers create the root with
 * CreateRootNode, then open and close tags in nested order with OpenTag/CloseTag or the disposable
 * AutoTag, and append leaf values with NodeValue and the typed Date, Decimal and Bool writers,
 * each acting on the current node. A default namespace applies whenever none is passed and can be
 * switched for a scope by AutoTag or AutoNamespace. A static prefix table decides element
 * prefixes, and the one-shot NotEmpty flag lets the next empty value be skipped.
 */
using Mirivex.Clr.Standard;
using Costs.Infrastructure.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    public class XmlConstructor
    {
        /// <summary>
        /// One-shot flag set by NotEmpty and cleared by the next value write, OpenTag or CloseTag.
        /// </summary>
        private bool _nextValueNotEmpty;
        /// <summary>
        /// The node new elements are appended to; starts at the document itself.
        /// </summary>
        private System.Xml.XmlNode _currentNode;
        private string _defaultNamespase;

        public string SchemeVersion;

        /// <summary>
        /// Static and shared by every instance: maps each namespace URI to the prefix used for its
        /// elements and declared on the root.
        /// </summary>
        public static Dictionary<string, string> Prefixes;

        static XmlConstructor()
        {
            Prefixes = new Dictionary<string, string>
            {
                {"http://zakupki.gov.ru/oos/extegration/1", "ex" },
                {"http://zakupki.gov.ru/oos/base/1", "ba" },
                {"http://zakupki.gov.ru/oos/EPtypes/1" ,"ep" },
                {"http://zakupki.gov.ru/oos/TPtypes/1" ,"tp" },
                {"http://zakupki.gov.ru/oos/common/1" ,"cm" },
                {"http://zakupki.gov.ru/oos/export/1" ,"ox" },
                {"http://zakupki.gov.ru/oos/types/1", "oos" } //Тип документов 
            };

        }


        /// <summary>
        /// Returns a namespace manager with the same prefix-to-namespace pairs that CreateRootNode
        /// declares.
        /// </summary>
        public static System.Xml.XmlNamespaceManager GetNames()
        {
            var names = new System.Xml.XmlNamespaceManager(new System.Xml.NameTable());
            foreach (var _ in Prefixes)
            {
                names.AddNamespace(_.Value, _.Key);
            }
            return names;
        }

        public string DefaultNamespase
        {
            get { return _defaultNamespase; }
            set { _defaultNamespase = value; }
        }

        public System.Xml.XmlDocument Document { get; private set; }

        /// <summary>
        /// SchemeVersion is copied here and must still be non-blank when CreateRootNode runs.
        /// </summary>
        public XmlConstructor(string defaultNamespace = null)
        {
            _defaultNamespase = defaultNamespace ?? "http://zakupki.gov.ru/oos/types/1";
            Document = new System.Xml.XmlDocument();
            Document.AppendChild(Document.CreateXmlDeclaration("1.0", "UTF-8", ""));
            _currentNode = Document;

            this.SchemeVersion = Costs.Eis.ExportXmlGenerators.EisXmlVersionInfo.XmlGeneratedSchemeVersion;
        }

        /// <summary>
        /// Call once before any OpenTag: the root gets its prefix from Prefixes, declares the
        /// default namespace and every prefix, and becomes the current node. A blank SchemeVersion
        /// throws after the root is already appended.
        /// </summary>
        public void CreateRootNode(string rootNodeName)
        {
            var prefix = Prefixes["http://zakupki.gov.ru/oos/extegration/1"];
            var root = Document.CreateElement(prefix + ":" + rootNodeName, "http://zakupki.gov.ru/oos/extegration/1");
            root.SetAttribute("xmlns", _defaultNamespase);
            foreach (var _ in Prefixes)
            {
                root.SetAttribute("xmlns:" + _.Value, _.Key);
            }
            root.Prefix = Prefixes["http://zakupki.gov.ru/oos/extegration/1"];
            _currentNode = root;
            Document.AppendChild(_currentNode);
            SetSchemeVersion();
        }

        private void SetSchemeVersion()
        {
            if (string.IsNullOrWhiteSpace(SchemeVersion))
            {
                throw new InvalidOperationException("SchemeVersion not defined");
            }

            var versionAttr = _currentNode.Attributes;
            if(versionAttr != null)
            {
                versionAttr
                    .Append(Document.CreateAttribute("schemeVersion"))
                    .Value = SchemeVersion;
            }
        }

        /// <summary>
        /// The value passes through SkipEmptyNode first, so the flag is consumed even when the node
        /// is written. Booleans become true/false; anything else is formatted with the invariant
        /// culture, so 1.5m becomes 1.5 whatever the current culture, and null gives an element
        /// with empty text.
        /// </summary>
        private void AppendNode(string nodeType, object value, System.Xml.XmlNode root, string ns = null)
        {
            if (ns == null) ns = _defaultNamespase;

            if (SkipEmptyNode(value))
            {
                return;
            }
            System.Xml.XmlElement current = CreateNode(nodeType, root, ns);

            if (value is bool)
            {
                var boolValue = (bool) value;
                current.InnerText = boolValue ? "true" : "false";
                return;
            }
            
            // Raw DateTime values are refused, so dates must go through Date or DateTime with an
            // explicit format.
            if (value is DateTime)
            {
                throw new InvalidOperationException("use Date or DateTime");
            }

            current.InnerText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", value);
        }

        private bool SkipEmptyNode(object value)
        {
            // Empty means formatting to an empty string, e.g. null or ""; zero or whitespace is
            // not empty. The flag resets whether or not the node is skipped.
            var res = string.IsNullOrEmpty(string.Format("{0}", value)) && _nextValueNotEmpty;
            _nextValueNotEmpty = false;
            return res; // если нет значения и выставлен флаг NonEmpty, то узел пропускается
        }

        private System.Xml.XmlElement CreateNode(string nodeName, System.Xml.XmlNode root, string ns = null)
        {
            if (ns == null) ns = _defaultNamespase;

            System.Xml.XmlElement current;
            // Same namespace as an unprefixed parent gives an unprefixed child inheriting the
            // parent's default declaration; a namespace in Prefixes gives prefix:name; anything
            // else, or a name already holding a colon, is created as given. Under the prefixed
            // root the first case never applies.
            if (string.IsNullOrEmpty(root.Prefix) && root.NamespaceURI == ns && !nodeName.Contains(':'))
            {
                current = Document.CreateElement(nodeName, ns);
            }
            else if (Prefixes.ContainsKey(ns) && !nodeName.Contains(':'))
            {
                current = Document.CreateElement(Prefixes[ns] + ":" + nodeName, ns);
            }
            else
            {
                current = Document.CreateElement(nodeName, ns);
            }

            root.AppendChild(current);
            return current;
        }

        /// <summary>
        /// Reading this property arms the skip for the next value only: NotEmpty.NodeValue("a",
        /// null) writes nothing, while NodeValue("a", null) writes an empty a.
        /// </summary>
        public XmlConstructor NotEmpty
        {
            get
            {
                _nextValueNotEmpty = true;
                return this;
            }
        }

        public XmlConstructor OpenTag(string tag, string ns = null, string @namespace = null)
        {
            if (ns == null) ns = @namespace ?? _defaultNamespase;

            _nextValueNotEmpty = false;
            _currentNode = CreateNode(tag, _currentNode, ns);
            return this;
        }

        public IDisposable AutoTag(XName tag, bool delIfEmpty = false, string descendantsNamespace = null)
        {
            return AutoTag(tag.LocalName, tag.NamespaceName, delIfEmpty, descendantsNamespace);
        }

        /// <summary>
        /// Example: skipEmptyChildItems true and required false deletes an empty element on
        /// dispose; adding isArray keeps it. The tag opens in nsForTag, else ns;
        /// descendantsNamespace, else baseXsdNs, becomes the default until disposal.
        /// </summary>
        public IDisposable AutoTag(string tag, string ns = null, bool delIfEmpty = false, string descendantsNamespace = null,
            string nsForTag = null, string baseXsdNs = null, bool skipEmptyChildItems = false, bool withConditions = false,
            bool isArray = false, bool required = false, bool isRequired = false, bool forceFullEmpty = false)
        {
            // A required (or list) element stays even when empty; skipEmptyChildItems/withConditions drop an empty one.
            var delEmpty = (delIfEmpty || skipEmptyChildItems || withConditions) && !(isArray || required || isRequired || forceFullEmpty);
            return new TagCloser(OpenTag(tag, nsForTag ?? ns), delEmpty, descendantsNamespace ?? baseXsdNs) { FullEmpty = forceFullEmpty };
        }

        /// <summary>
        /// The tag in nsForTag, its children by default in ns.
        /// </summary>
        public IDisposable AutoTag(string tag, string nsForTag, string ns, bool delIfEmpty = false)
        {
            return new TagCloser(OpenTag(tag, nsForTag), delIfEmpty, ns);
        }

        /// <summary>
        /// Created after OpenTag has run, so the tag itself keeps its namespace and only
        /// descendants see the switched default. Dispose restores the namespace, then closes, so
        /// scopes must be disposed in reverse order of creation.
        /// </summary>
        private class TagCloser : IDisposable
        {
            private readonly XmlConstructor _xmlConstructor;
            private readonly bool _delEmpty;
            private readonly bool _defaultNamespaceChanged;
            private readonly string _savedDefaultNamespace;
            public bool FullEmpty { get; set; }

            public TagCloser(XmlConstructor xmlConstructor, bool delEmpty, string descendantsNamespace)
            {
                _xmlConstructor = xmlConstructor;
                _delEmpty = delEmpty;

                if (descendantsNamespace != null)
                {
                    _defaultNamespaceChanged = true;
                    _savedDefaultNamespace = xmlConstructor.DefaultNamespase;
                    xmlConstructor.DefaultNamespase = descendantsNamespace;
                }
            }

            void IDisposable.Dispose()
            {
                if (_defaultNamespaceChanged)
                {
                    _xmlConstructor.DefaultNamespase = _savedDefaultNamespace;
                }

                // FullEmpty makes a childless element serialize as <a></a> instead of <a/>.
                if (FullEmpty && _xmlConstructor._currentNode is System.Xml.XmlElement e && !e.HasChildNodes) { e.IsEmpty = false; }
                if (_delEmpty) { _xmlConstructor.CloseTagDelEmpty(); }
                else { _xmlConstructor.CloseTag(); }
            }
        }

        public IDisposable AutoNamespace(string descendantsNamespace)
        {
            return new NsCloser(this, descendantsNamespace);
        }

        /// <summary>
        /// Every OpenTag needs exactly one CloseTag; closing past the document leaves the cursor
        /// null and the next write fails.
        /// </summary>
        public XmlConstructor CloseTag()
        {
            _nextValueNotEmpty = false;
            _currentNode = _currentNode.ParentNode;
            return this;
        }

        /// <summary>
        /// The temporary child is removed from the parent's last child, which is the element just
        /// closed, since nothing else was appended to the parent while it was open.
        /// </summary>
        public XmlConstructor CloseTagNotSelfClosing()
        {
            var temp = CreateNode("temp", _currentNode);
            CloseTag();
            _currentNode.LastChild.RemoveChild(temp);
            return this;
        }

        public void CloseTagDelEmpty()
        {
            var nodeToClose = _currentNode;
            CloseTag();
            // ChildNodes counts text too, so an element holding only text is kept; only a fully
            // childless one is removed.
            if (nodeToClose.ChildNodes.Count == 0)
            {
                _currentNode.RemoveChild(nodeToClose);
            }
        }

        public XmlConstructor NodeValue(string tag, object value, string ns = null)
        {
            if (ns == null) ns = _defaultNamespase;

            AppendNode(tag, value, _currentNode, ns);
            return this;
        }

        /// <summary>
        /// Null text becomes an empty string and surrounding whitespace is trimmed before
        /// TrimHelper applies maxLength.
        /// </summary>
        public XmlConstructor LimitedString(string tag, string text, int maxLength, string ns = null)
        {
            if (ns == null) ns = _defaultNamespase;

            AppendNode(tag, TrimHelper.TrimTailByEllipsis1Char(text?.Trim() ?? "", maxLength), _currentNode, ns);
            return this;
        }

        private XmlConstructor DateTime(string tag, DateTime dateTime, string format, string ns = null)
        {
            if (ns == null) ns = _defaultNamespase;

            AppendNode(tag, dateTime.ToString(format), _currentNode, ns);
            return this;
        }

        public XmlConstructor DateTime(string tag, DateTime dateTime, string ns = null)
        {
            if (ns == null) ns = _defaultNamespase;

            return DateTime(tag, dateTime, "yyyy-MM-ddTHH:mm:ss", ns);
        }
       
        public XmlConstructor DateTimeWithTrancatedTime(string tag, DateTime dateTime, string ns = null)
        {
            if (ns == null) ns = _defaultNamespase;

            return DateTime(tag, dateTime.TruncateTime(), ns);
        }

        /// <summary>
        /// A null date writes nothing at all, whether or not NotEmpty was set.
        /// </summary>
        public XmlConstructor Date(string tag, DateTime? dateTime, string ns = null)
        {
            if (ns == null) ns = _defaultNamespase;

            if (!dateTime.HasValue) { return this; }
            
            AppendNode(
                tag, 
                dateTime.Value.ToString("yyyy-MM-dd"), 
                _currentNode, 
                ns);
            
            return this;
        }

        public XmlConstructor Decimal(string tag, decimal? сумма, string ns = null, bool formatNullAsZero = true,
            bool nonZero = false, bool needZeroValue = false, bool forceWriteEvenEqualsZero = false, bool required = false)
        {
            if (ns == null) ns = _defaultNamespase;
            // nonZero leaves out a missing or zero amount; a zero or required amount is written otherwise.
            if (nonZero && (сумма ?? 0m) == 0m && !(needZeroValue || forceWriteEvenEqualsZero || required)) { _nextValueNotEmpty = false; return this; }

            // Example: 12.5m gives 12.50; null gives 0.00 unless formatNullAsZero is false, in
            // which case the element is written empty or skipped under NotEmpty.
            var value = сумма != null
                ? string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}", сумма)
                : formatNullAsZero ? "0.00" : null;

            AppendNode(tag, value, _currentNode, ns);
            return this;
        }

        /// <summary>
        /// Always uses the default namespace; null becomes an empty string, written as an empty
        /// element unless NotEmpty was set.
        /// </summary>
        public XmlConstructor Decimal5Digits(string tag, decimal? сумма)
        {
            var value = сумма != null
                ? string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00000}", сумма)
                : "";

            AppendNode(tag, value, _currentNode, null);
            return this;
        }

        public XmlConstructor Decimal11Digits(string tag, decimal? сумма, string ns = null)
        {
            if (ns == null) ns = _defaultNamespase;

            // Two to eleven decimals: 1.5 gives 1.50 and 0.123456 stays 0.123456.
            var value = сумма != null
                ? string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00#########}", сумма)
                : "";

            AppendNode(tag, value, _currentNode, ns);
            return this;
        }

        public XmlConstructor Decimal4Digits(string tag, decimal? сумма, string ns = null)
        {
            if (ns == null) ns = _defaultNamespase;

            var value = сумма != null
                ? string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00##}", сумма)
                : "";

            AppendNode(tag, value, _currentNode, ns);
            return this;
        }

        /// <summary>
        /// Выгружает decimal без дробной части, если в значении не имеется десятичных знаков
        /// 
        ///  Пример:   5         ->  "5"
        ///            5.30      ->  "5.30"
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="сумма"></param>
        /// <param name="ns"></param>
        /// <returns></returns>
        public XmlConstructor DecimalAsInteger(string tag, decimal? сумма, string ns = null)
        {
            var precision = 1;
            // Example: 5.00m % 1 is 0, so it gives 5, while 5.3m gives 5.30; a null ns becomes the
            // default inside AppendNode.
            var value = сумма.HasValue
                ? (сумма % precision) == 0
                    ? decimal.Truncate(сумма.Value).ToString(System.Globalization.CultureInfo.InvariantCulture)
                    : string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}", сумма)
                : string.Empty;

            AppendNode(tag, value, _currentNode, ns);
            return this;
        }

        public XmlConstructor ThousandDecimal(string tag, decimal? сумма)
        {
            // Divides by 1000 and keeps five decimals: 12345 gives 12.34500.
            var value = сумма == null ? "" : string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00000}", сумма / 1000m);
            AppendNode(tag, value, _currentNode);
            return this;
        }

        public XmlConstructor Bool(string tag, bool value, string ns = null, string @namespace = null)
        {
            if (ns == null) ns = @namespace ?? _defaultNamespase;

            AppendNode(tag, value.ToString().ToLower(), _currentNode, ns);
            return this;
        }

        /// <summary>
        /// Switches the default namespace for a scope without opening a tag; a null namespace
        /// throws before anything changes, and disposal only restores the saved value.
        /// </summary>
        private class NsCloser : IDisposable
        {
            private readonly XmlConstructor _xmlConstructor;
            private readonly string _savedDefaultNamespace;

            public NsCloser(XmlConstructor xmlConstructor, string descendantsNamespace)
            {
                _xmlConstructor = xmlConstructor;
                _savedDefaultNamespace = xmlConstructor.DefaultNamespase;
                xmlConstructor.DefaultNamespase = descendantsNamespace ?? throw new ArgumentNullException(nameof(descendantsNamespace));
            }

            void IDisposable.Dispose()
            {
                _xmlConstructor.DefaultNamespase = _savedDefaultNamespace;
            }
        }
    }
}
