/*
 * Stacks the column header, a draggable resize edge and the incremental filter strip from top to
 * bottom, and overlays a settings toggle button at the top right. The header height lives in
 * _headerSectionHeight: Layout raises it to the header's preferred height, and dragging the edge
 * sets it directly and requests a relayout. The container's own height is the sum of the three
 * stacked sections.
 */
using System.Drawing;
using Mirivex.Controls.Utility;

namespace Mirivex.Controls.GroupList.Sections
{
	public class HeaderSectionContainer : SectionContainer
	{
		#region Constants
		private const int EdgeSize = 6;
		#endregion

		#region Internal Data
		private readonly GridViewControl gridViewControl;
		private HeaderSection _headerSection;
		private HeaderSectionEdge _headerSectionEdge;
        private HeaderIncrementalFilterSection _headerSectionIncrementalFilter;
        private TriggerButtonSection headerSectionSettingButton;
        private int _headerSectionHeight;
        #endregion

        #region Public properties
        public int Height
        {
            get { return _headerSectionHeight; }
            set { _headerSectionHeight = value; }
        }

		/// <summary>
		/// The value is passed straight to the header section, which the constructor creates, so
		/// setting it is valid only after construction.
		/// </summary>
		public HeaderSectionColumnBase.ILayoutController LayoutController
		{
			set { _headerSection.LayoutController = value; }
		}
        #endregion

        public HeaderSectionContainer(GridViewControl gridViewControl, EventingList<Column> columns) : base(gridViewControl)
		{
			this.gridViewControl = gridViewControl;

			_headerSection = gridViewControl.SectionFactory.CreateHeaderSection(gridViewControl, columns, gridViewControl.Columns);
			_headerSectionEdge = gridViewControl.SectionFactory.CreateHeaderSectionEdge(gridViewControl);
            _headerSectionIncrementalFilter = gridViewControl.SectionFactory.CreateHeaderIncrementalFilter(gridViewControl);
            headerSectionSettingButton = new TriggerButtonSection(gridViewControl,
	            Resource1.up2, Resource1.down2, () => gridViewControl.ShowCustomizeSection);
            headerSectionSettingButton.HostRelativeSection = false;
            headerSectionSettingButton.DrawBackground = true;
            headerSectionSettingButton.UseParentHeight = true;
            
            headerSectionSettingButton.OnTriggerButtonPressed += ShowSettings_Click;
            
            _headerSectionEdge.OnMoving += ResizeHeightHandler;
            Childrens.AddRange(new Section[] { _headerSection, _headerSectionEdge, _headerSectionIncrementalFilter, 
                headerSectionSettingButton});
        }

        void ShowSettings_Click(bool check)
        {
	        // The button's check flag is inverted before it is stored in ShowCustomizeSection.
	        gridViewControl.ShowCustomizeSection = !check;
        }

		public HeaderSection HeaderSection
		{
			get { return _headerSection; }
		}

		public HeaderIncrementalFilterSection IncrementalFilterSection
		{
			get { return _headerSectionIncrementalFilter; }
		}

		#region Public overrides
		public override void Layout(GraphicsSettings gs, Size maximumSize)
		{
			int height = 0;

			int newHeaderSectionHeight = _headerSection.PreferedHeight(gs, maximumSize);
			// The stored height only grows here: a stored 20 with a preferred 24 becomes 24, but a
			// dragged 40 stays 40. Dragging below the preferred height is undone on the next
			// layout.
			if (_headerSectionHeight < newHeaderSectionHeight)
			{
				_headerSectionHeight = newHeaderSectionHeight;
			}

			_headerSection.Height = _headerSectionHeight;
			_headerSection.Layout(gs, maximumSize);
			_headerSection.Location = Location;
			height += _headerSection.Size.Height;

			// The edge's Layout does nothing, so its size is set here as the header's width and
			// the fixed EdgeSize height.
			_headerSectionEdge.Size = new Size(_headerSection.Size.Width, EdgeSize);
			_headerSectionEdge.Layout(gs, maximumSize);
			_headerSectionEdge.Location = new Point(Location.X, Location.Y + height);
			height += _headerSectionEdge.Size.Height;

			// Location is set before Layout because the filter's Layout reads its own Location,
			// and it replaces the zero height with its real height (zero while hidden).
			_headerSectionIncrementalFilter.Size = new Size(_headerSection.Size.Width, 0);
			_headerSectionIncrementalFilter.Location = new Point(Location.X, Location.Y + height);
			_headerSectionIncrementalFilter.Layout(gs, maximumSize);
			height += _headerSectionIncrementalFilter.Size.Height;

			Size = new Size(_headerSection.Size.Width, height);

            // The button is placed 18 pixels in from the grid's right edge and laid out 16 wide
            // and as tall as the header; it is not part of the summed height.
            headerSectionSettingButton.Location = new Point(Location.X + gridViewControl.Size.Width - 18, Location.Y);
            headerSectionSettingButton.Layout(gs, new Size(16, _headerSection.Size.Height));
        }

		private void ResizeHeightHandler(object sender, HeaderSectionEdgeMovingEventArg e)
		{
			// NewLocation is measured from the container's top, and the edge sits directly below
			// the header, so it becomes the new header height.
			_headerSectionHeight = e.NewLocation;
			Host.LazyLayout(null);
		}
		#endregion
	}
}
