/*
 * Shows a ribbon drop-down gallery that lists saved custom perspectives, with one captioned group
 * per form guid. Init creates the groups, gets their captions through AskGroupName, and fills each
 * group from disk; RefreshList later rebuilds a single group. Clicking an item sets
 * chosenPerspective only while viewRunner runs, so a PerspectiveManager created inside that call
 * gets it from GetChosenPerspective. SetViewRunner must be called before any item is clicked.
 * Groups with no items are hidden, and the visible row count is capped at ten.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.ViewInfo;
using Mirivex.UICommon;

namespace Mirivex.Controls.Perspectives
{
    public class CompositePerspectiveMainMenu : IPerspectiveMainMenu
    {
        private readonly GalleryDropDown galleryDropDown;
        private readonly InDropDownGallery gallery;
        /// <summary>
        /// Init adds entries with Add, so passing a guid twice throws ArgumentException.
        /// InnerRefreshList uses the indexer, so refreshing a guid that Init never saw throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<Guid, GalleryItemGroup> groups = new Dictionary<Guid, GalleryItemGroup>();
        private Action<Guid, PresenterIdPostfix> viewRunner;
        /// <summary>
        /// Not null only while an item's click handler is running.
        /// </summary>
        private Perspective chosenPerspective;

        /// <summary>
        /// Both events start with empty handlers, so they can be raised without a null check.
        /// </summary>
        public event AskEventHandler<Guid, Image> AskImage = (a, b) => { };
        public event AskEventHandler<Guid, string> AskGroupName = (a, b) => { };

        public CompositePerspectiveMainMenu(RibbonControl ribbonControl)
        {
            galleryDropDown = new GalleryDropDown();
            galleryDropDown.Ribbon = ribbonControl;
            // BeginUpdate and EndUpdate group the layout changes into one update.
            galleryDropDown.BeginUpdate();
            gallery = galleryDropDown.Gallery;
            gallery.AllowFilter = false;
            gallery.ShowItemText = true;
            gallery.ColumnCount = 1;
            gallery.ItemImageLayout = ImageLayoutMode.ZoomInside;
            gallery.ItemImageLocation = Locations.Left;
            DesignAppearence();
            UpdateVisibility();
            galleryDropDown.EndUpdate();
        }

        private void DesignAppearence()
        {
            var appearance = gallery.Appearance.ItemCaptionAppearance;
            // Keeps the family and size of the normal caption font but uses the Regular style. One
            // Font instance is shared by every state.
            var boldFont = new System.Drawing.Font(appearance.Normal.Font, System.Drawing.FontStyle.Regular);
                // The font is set for every BarLinkState so captions keep the same font on hover
                // or press. UseFont must be set or the font override is ignored.
                foreach (BarLinkState barLinkState in Enum.GetValues(typeof(BarLinkState)))
                {
                    var barAppearance = appearance.GetAppearance(barLinkState);
                    barAppearance.Font = boldFont;
                    barAppearance.Options.UseFont = true;
                }
        }

        public void Init(IEnumerable<Guid> guids)
        {
            galleryDropDown.BeginUpdate();
            // The finally block runs EndUpdate even if a caption lookup or Add throws.
            try
            {
                foreach (var guid in guids)
                {
                    var e = new AskEventArgs<Guid, string>(guid);
                    AskGroupName(this, e);
                    var itemGroup = new GalleryItemGroup {Caption = e.Out};
                    gallery.Groups.Add(itemGroup);
                    groups.Add(guid, itemGroup);
                    InnerRefreshList(guid, PerspectiveManager.ReadCustomPerspectivesFromDisk(guid));
                }
            }
            finally
            {
                galleryDropDown.EndUpdate();
            }
            // Runs after EndUpdate, once every group has been filled.
            UpdateVisibility();
        }

        private void UpdateVisibility()
        {
            var count = 0;
            for (int i = 0; i < gallery.Groups.Count; i++)
            {
                var itemGroup = gallery.Groups[i];
                var itemCount = itemGroup.Items.Count;
                count += itemCount;
                itemGroup.Visible = itemCount > 0;
            }
            // Example: groups with 4, 0 and 9 items give a count of 13; the empty group is hidden
            // and RowCount becomes 10.
            gallery.RowCount = Math.Min(count, 10);
        }

        public void SetViewRunner(Action<Guid, PresenterIdPostfix> viewRunner)
        {
            this.viewRunner = viewRunner;
        }

        private void InnerRefreshList(Guid guid, List<Perspective> customPerspectives)
        {
            var group = groups[guid];
            group.Items.Clear();
            // The image is requested once per refresh, and all items in the group share it.
            var e = new AskEventArgs<Guid, Image>(guid);
            AskImage(this, e);

            // Sorts the caller's list in place. PerspectiveManager passes its own list here, so
            // that list comes back sorted by name.
            customPerspectives.Sort((x, y) => string.Compare(x.Name, y.Name, StringComparison.InvariantCulture));
            foreach (var c in customPerspectives)
            {
                var item = new GalleryItem
                {
                    Caption = c.Name,
                    Image = e.Out
                };
                var perspective = c;
                item.ItemClick += (sender, args) =>
                {
                    // Cleared right after viewRunner returns, so a chosen perspective is seen only
                    // by code that runs during the click.
                    chosenPerspective = perspective;
                    viewRunner(guid, new PresenterIdPostfix(perspective.Guid));
                    chosenPerspective = null;
                };
                group.Items.Add(item);
            }
            group.Visible = group.Items.Count > 0;

        }

        public void RefreshList(Guid guid, List<Perspective> customPerspectives)
        {
            InnerRefreshList(guid, customPerspectives);
            // Recounts the rows, because this group's item count may have changed.
            UpdateVisibility();
        }

        /// <summary>
        /// Returns the perspective being opened by a gallery click, or null at any other time.
        /// </summary>
        public Perspective GetChosenPerspective(Guid guid)
        {
            return chosenPerspective;
        }
    }
}
