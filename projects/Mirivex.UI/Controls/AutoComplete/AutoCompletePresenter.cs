/*
 * Connects auto-complete data sources to a view and keeps their tool-tip histories across
 * sessions. Sources are found by reflection or taken from a container, and each one's ShowToolTip
 * is routed to view.ShowPopup. When the view raises Writing, the tips of every bound source are
 * collected, merged per attribute and location, and stored as XML under one config key. When the
 * view raises Reading, that XML is parsed and each source gets its matching tips back. Tag acts
 * only on the sources held in last.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Mirivex.Clr;
using Mirivex.UICommon;

using ISearchable = Costs.Controls.IAutoCompleteDataSource;
using System.Reflection;
using Mirivex.Controls.Config;
using Mirivex.Clr.Extensions;
using Costs.Controls;

namespace Mirivex.Controls.AutoComplete
{
    public class AutoCompletePresenter
    {
        /// <summary>
        /// Upper bound on tips per source, applied both when saving and when loading.
        /// </summary>
        readonly Int32 maxToolTipCount = 5;
        readonly String tagName = "AutoCompleteControl";

        /// <summary>
        /// Every source ever bound, used for saving and restoring; last holds only the current
        /// batch that Tag renames.
        /// </summary>
        readonly List<ISearchable> parents = new List<ISearchable>();
        readonly List<ISearchable> last = new List<ISearchable>();

        IAutoCompleteControl view;
        public AutoCompletePresenter(IAutoCompleteControl view)
        {
            this.view = view;

            view.Writing += Writing;
            view.Reading += Reading;
        }

        /// <summary>
        /// Clears last, then binds the value of each public property whose declared type is
        /// assignable to IDataSource. SetParent skips values that are null or not
        /// IAutoCompleteDataSource. Returns this so Tag can be chained.
        /// </summary>
        public AutoCompletePresenter BindDataSources<T>(T parentView)
            where T : class
        {
            last.Clear();

            Type type = parentView.GetType();
            Type supportedInterfaceType = typeof(IDataSource);

            type.GetProperties()
                .Where(x => supportedInterfaceType.IsAssignableFrom(x.PropertyType))
                .ForEach(x =>
            {
                object value = ReflectionHelper.GetPropertyOrFieldValue(parentView, new[] { x });

                SetParent(value);
            });

            return this;
        }
        /// <summary>
        /// Unlike BindDataSources, this does not clear last, so a following Tag also renames
        /// sources added since the last BindDataSources call.
        /// </summary>
        public AutoCompletePresenter BindAutoCompleteDataSources(IAutoCompleteDataSourceContainer parentView)
        {
            if (parentView == null)
            {
                throw new ArgumentNullException(nameof(parentView));
            }

            foreach (var source in parentView)
            {
                SetParent(source);
            }

            return this;
        }
        /// <summary>
        /// LocationName is half of the key that pairs saved tips with a source, so it has to be set
        /// before Reading restores them.
        /// </summary>
        public AutoCompletePresenter Tag(String tag)
        {
            if (!last.Any())
            {
                return this;
            }

            last.ForEach(x =>
            {
                x.LocationName = tag;
            });

            return this;
        }

        /// <summary>
        /// Binding the same source twice adds it twice to both lists and subscribes its ShowToolTip
        /// twice.
        /// </summary>
        private void SetParent(object value)
        {
            var source = value as ISearchable;

            if (source == null)
            {
                return;
            }

            source.ShowToolTip += AutoCompletedFildOnShow;

            parents.Add(source);

            last.Add(source);
        }

        void Writing(object sender, ObjectEventArgs<FormConfig> objectEventArgs)
        {
            WriteToConfig(objectEventArgs.Value);
        }
        private void Reading(object sender, ObjectEventArgs<FormConfig> objectEventArgs)
        {
            ApplyFromConfig(objectEventArgs.Value);
        }
        private void AutoCompletedFildOnShow(
            object sender, 
            ObjectEventArgs<IList<object>> eventArgs)
        {
            view.ShowPopup((ISearchable)sender, eventArgs.Value);
        }


        private void WriteToConfig(FormConfig config)
        {
            String value = PrepareToSave(parents);

            config.SetValue(tagName, value);
        }
        private void ApplyFromConfig(FormConfig config)
        {
            String value = config.GetValue(tagName);
            if (value == null)
            {
                return;
            }

            Read(value);
        }

        /// <summary>
        /// Each source takes the first saved record whose Name equals its AttributeName and whose
        /// LocationName equals its own, cut to maxToolTipCount; sources sharing both keys get the
        /// same tips.
        /// </summary>
        private void Read(String value)
        {
            var data = Deserialize(value);

            parents.ForEach(x =>
            {
                var items = data
                    .FirstOrDefault(y => y.Name == x.AttributeName && y.LocationName == x.LocationName)
                    .With(y => y.ToolTips)
                    .WithEnumerable()
                    .Take(maxToolTipCount);

                x.SetToolTips(items);
            });
        }
        private IEnumerable<SerializationAutoComplite> Deserialize(String value)
        {
            using (var reader = new XmlTextReader(new StringReader(value)))
            {
                // DTD processing is prohibited, so the stored text cannot bring in a document type
                // definition.
                reader.DtdProcessing = DtdProcessing.Prohibit;

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(reader);

                return XmlHelper.Deserialize<List<SerializationAutoComplite>>(xmlDocument.ToXDocument());
            }
        }

        /// <summary>
        /// Each source's tips are cut to five and cast to String, where a non-string tip makes Cast
        /// throw. Records with equal LocationName and Name are then merged with duplicates removed.
        /// A merged list can exceed five: two sources on one key with five different tips each give
        /// ten, which Read cuts back to five.
        /// </summary>
        private String PrepareToSave(List<ISearchable> data)
        {
            List<SerializationAutoComplite> result = new List<SerializationAutoComplite>();

            data.ForEach(x =>
            {
                var item = new SerializationAutoComplite(x.AttributeName);

                var tips = x
                    .UpdateAndGetToolTips()
                    .Take(maxToolTipCount)
                    .Cast<String>()
                    .ToList();

                item.LocationName = x.LocationName;
                item.ToolTips = tips;

                result.Add(item);
            });

            var groups = result
                .GroupBy(x => new
                {
                    x.LocationName,
                    x.Name
                })
                .Select(g => new SerializationAutoComplite
                {
                    Name = g.Key.Name,
                    LocationName = g.Key.LocationName,
                    ToolTips = g
                        .SelectMany(x => x.ToolTips)
                        .Distinct()
                        .ToList()
                })
                .ToList();

            return Serialize(groups);
        }
        private String Serialize(List<SerializationAutoComplite> list)
        {
            using (var reader = new XmlTextReader(new StringReader(XmlHelper.Serialize(list))))
            {
                XmlDocument xmlDocument = new XmlDocument();

                xmlDocument.Load(reader);

                var root = xmlDocument.DocumentElement;

                // Every attribute of the root element is removed before its outer XML becomes the
                // stored value.
                root.WithDo(x => x.Attributes.RemoveAll());

                return root.With(x => x.OuterXml);
            }
        }
    }
}
