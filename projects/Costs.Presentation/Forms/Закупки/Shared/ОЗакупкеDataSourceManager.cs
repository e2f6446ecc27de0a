/*
 * Combines each ЕИС data source with the field of the same meaning on an ИнфоОЗакупке page
 * control, using UIDataSourceUtils.PairDss, and attaches visibility conditions to both sides. The
 * Set… methods store the ЕИС sources, and most of them also attach the field's own visibility
 * condition. Init then adds the ОЗ page condition to the page control's sources and the ЕИС page
 * condition to the stored ones, and publishes eight paired sources as properties. Init reads the
 * stored fields when it runs, so a source set afterwards is neither paired nor given the ЕИС page
 * condition.
 */
namespace Costs.Presentation.Forms.Закупки.Shared
{
    using Costs.Domain;
    using Costs.Presentation.Forms.Закупки.ИнфаОЗакупке;
    using Mirivex.Controls.ControlWrappers;
    using Mirivex.UICommon;
    using System;
    using System.Linq;

    internal class ОЗакупкеDataSourceManager
    {
        /// <summary>
        /// Each of these stays null until its Set… method is called.
        /// </summary>
        private StringDataSourceEx _еисРеестровыйНомерDs;
        private StringDataSourceEx _еисРеестровыйНомерКонтрактаDs;
        private StringDataSourceEx _еисРеестровыйНомерПланаГрафикаЯвныйDs;
        private StringDataSourceEx _еисНомерПозицииВПланГрафикеDs;
        private NullIntDataSource _еисНомерЗакупкиВРамкахППГDs;
        private NullLongDataSource _еисНомерЗакупкиВРамкахППЗDs;
        private StringDataSourceEx _еисИКЗDs;
        private StringDataSourceEx _еисНомерПланаЗакупокDs;


        /// <summary>
        /// Assigned only by Init; null before it runs.
        /// </summary>
        public IDataSource<string> РеестровыйНомерЗакупки { get; private set; }
        public IDataSource<string> РеестровыйНомерКонтракта { get; private set; }
        public IDataSource<string> РеестровыйНомерПланаГрафикаЯвный { get; private set; }
        public IDataSource<string> НомерПозицииВПланГрафике { get; private set; }
        public IDataSource<int?> НомерЗакупкиВРамкахППГ { get; private set; }
        public IDataSource<long?> НомерЗакупкиВРамкахППЗ { get; private set; }
        public IDataSource<string> ИКЗ { get; private set; }
        public IDataSource<string> НомерПланаЗакупок { get; private set; }

        /// <summary>
        /// Visibility conditions are attached first, and then the pairs are built from the same
        /// stored instances.
        /// </summary>
        internal void Init(IИнфоОЗакупкеPageControl оз, Func<bool> isОзPageVisible, Func<bool> getЕИСPageVisible)
        {
            SetОзVisibility(оз, isОзPageVisible);
            SetЕисVisibility(getЕИСPageVisible);

            РеестровыйНомерЗакупки = НомерЗакупкиDs(оз);
            РеестровыйНомерКонтракта = КонтрактDs(оз);
            РеестровыйНомерПланаГрафикаЯвный = ПланирВерсияDs(оз);
            НомерПозицииВПланГрафике = ПланирПозицияDs(оз);
            НомерЗакупкиВРамкахППГ = НомерЗакупкиВРамкахППГDs(оз);
            НомерЗакупкиВРамкахППЗ = НомерЗакупкиВРамкахППЗDs(оз);
            ИКЗ = ИКЗDs(оз);
            НомерПланаЗакупок=НомерПланаЗакупокDs(оз);
        }

        /// <summary>
        /// Every pair helper passes the stored ЕИС source first and the matching page field second.
        /// </summary>
        private IDataSource<string> НомерЗакупкиDs(IИнфоОЗакупкеPageControl оз) =>
            UIDataSourceUtils.PairDss(_еисРеестровыйНомерDs, оз.РеестровыйНомерЗакупки);

        private IDataSource<int?> НомерЗакупкиВРамкахППГDs(IИнфоОЗакупкеPageControl оз) =>
            UIDataSourceUtils.PairDss(_еисНомерЗакупкиВРамкахППГDs, оз.НомерЗакупкиВРамкахППГ);

        private IDataSource<long?> НомерЗакупкиВРамкахППЗDs(IИнфоОЗакупкеPageControl оз) =>
            UIDataSourceUtils.PairDss(_еисНомерЗакупкиВРамкахППЗDs, оз.НомерЗакупкиВРамкахППЗ);

        private IDataSource<string> ИКЗDs(IИнфоОЗакупкеPageControl оз) =>
            UIDataSourceUtils.PairDss(_еисИКЗDs, оз.ИКЗ);

        private IDataSource<string> КонтрактDs(IИнфоОЗакупкеPageControl оз) =>
            UIDataSourceUtils.PairDss(_еисРеестровыйНомерКонтрактаDs, оз.РеестровыйНомерКонтракта);

        private IDataSource<string> ПланирВерсияDs(IИнфоОЗакупкеPageControl оз) =>
            UIDataSourceUtils.PairDss(_еисРеестровыйНомерПланаГрафикаЯвныйDs, оз.РеестровыйНомерПланаГрафикаЯвный);

        private IDataSource<string> ПланирПозицияDs(IИнфоОЗакупкеPageControl оз) =>
            UIDataSourceUtils.PairDss(_еисНомерПозицииВПланГрафикеDs, оз.НомерПозицииВПланГрафике);

        private IDataSource<string> НомерПланаЗакупокDs(IИнфоОЗакупкеPageControl оз) =>
        UIDataSourceUtils.PairDss(_еисНомерПланаЗакупокDs, оз.НомерПланаЗакупок);

        /// <summary>
        /// Unlike the other setters, the two registry-number setters attach no field-level
        /// condition; these sources get only the ЕИС page condition from Init.
        /// </summary>
        internal void SetЕисРеестровыйНомер(StringDataSourceEx ds) => _еисРеестровыйНомерDs = ds;

        internal void SetЕисРеестровыйНомерКонтракта(StringDataSourceEx ds) =>
            _еисРеестровыйНомерКонтрактаDs = ds;

        internal void SetЕисРеестровыйНомерПланаГрафикаЯвный(StringDataSourceEx ds, Func<bool> getVisible)
        {
            // The field's own condition is set here with SetVisibilityInfo; Init later calls
            // AddVisibilityInfo on the same source for the ЕИС page.
            ds.SetVisibilityInfo(getVisible);
            _еисРеестровыйНомерПланаГрафикаЯвныйDs = ds;
        }

        internal void SetЕисНомерПозицииВПланГрафике(StringDataSourceEx ds, Func<bool> getVisible)
        {
            ds.SetVisibilityInfo(getVisible);
            _еисНомерПозицииВПланГрафикеDs = ds;
        }

        internal void SetЕисНомерЗакупкиВРамкахППГ(NullIntDataSource ds, Func<bool> getVisible)
        {
            ds.SetVisibilityInfo(getVisible);
            _еисНомерЗакупкиВРамкахППГDs = ds;
        }

        internal void SetЕисНомерЗакупкиВРамкахППЗ(NullLongDataSource ds, Func<bool> getVisible)
        {
            ds.SetVisibilityInfo(getVisible);
            _еисНомерЗакупкиВРамкахППЗDs = ds;
        }

        internal void SetЕисИКЗ(StringDataSourceEx ds, Func<bool> getVisible)
        {
            ds.SetVisibilityInfo(getVisible);
            _еисИКЗDs = ds;
        }

        internal void SetЕисНомерПланаЗакупок(StringDataSourceEx ds, Func<bool> getVisible)
        {
            ds.SetVisibilityInfo(getVisible);
            _еисНомерПланаЗакупокDs = ds;
        }

        internal void SetЕисVisibility(Func<bool> isЕисPageVisible)
        {
            // A source that has not been set is null and is dropped by OfType, as is any source
            // that does not implement IEnableDataSource.
            var dss = new IDataSource[]
            {
                _еисРеестровыйНомерDs,
                _еисРеестровыйНомерКонтрактаDs,
                _еисРеестровыйНомерПланаГрафикаЯвныйDs,
                _еисНомерПозицииВПланГрафикеDs,
                _еисНомерЗакупкиВРамкахППГDs,
                _еисНомерЗакупкиВРамкахППЗDs,
                _еисИКЗDs,
                _еисНомерПланаЗакупокDs
            };

            foreach (var ds in dss.OfType<IEnableDataSource>())
            {
                ds.AddVisibilityInfo(isЕисPageVisible);
            }
        }

        /// <summary>
        /// Uses only the page control's sources, so it needs no stored state; it adds the ОЗ page
        /// condition to each source that implements IEnableDataSource.
        /// </summary>
        internal static void SetОзVisibility(IИнфоОЗакупкеPageControl оз, Func<bool> isОзPageVisible)
        {
            var dss = new IDataSource[]
            {
                оз.ИКЗ,
                оз.НомерЗакупкиВРамкахППГ,
                оз.НомерЗакупкиВРамкахППЗ,
                оз.НомерПланаЗакупок,
                оз.НомерПозицииВПланГрафике,
                оз.РеестровыйНомерЗакупки,
                оз.РеестровыйНомерКонтракта,
                оз.РеестровыйНомерПланаГрафикаЯвный
            };

            foreach (var ds in dss.OfType<IEnableDataSource>())
            {
                ds.AddVisibilityInfo(isОзPageVisible);
            }
        }
    }
}
