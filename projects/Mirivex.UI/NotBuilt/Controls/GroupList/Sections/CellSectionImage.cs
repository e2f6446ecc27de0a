using System.Drawing;

namespace Mirivex.Controls.GroupList.Sections
{
    /// <summary>
    /// Class that handles the displaying of images in cells
    /// </summary>
    public class CellSectionImage : CellSection
    {
        /// <summary>
        /// Registers mapping for the factory
        /// </summary>
        /// <param name="factory">Section factory</param>
        public static void RegisterMapping(SectionFactory factory)
        {
            // Maps the Image type to this cell section in the factory, so cell values of that type
            // are drawn as pictures.
            factory.RegisterCellSection(
                typeof(Image),
                (host, hcs, item) => new CellSectionImage(host, hcs, item)
            );
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="host">Grid section host</param>
        /// <param name="hcs">Header column section that contains this cell</param>
        /// <param name="item">Item for this cell</param>
        public CellSectionImage(ISectionHost host, HeaderColumnSection hcs, object item)
            : base(host, hcs, item)
        {
        }

        /// <summary>
        /// Overrides <see cref="Section.Layout(GraphicsSettings, Size)"/>
        /// </summary>
        /// <param name="gs">Grpahics settings</param>
        /// <param name="maximumSize">Maximum size</param>
        public override void Layout(Section.GraphicsSettings gs, System.Drawing.Size maximumSize)
        {
            // Only raises the minimum height, never lowers it, so the row is never shorter than
            // the image once the base layout runs.
            if (Image != null && MinimumHeight < Image.Height)
            {
                MinimumHeight = Image.Height;
            }
            base.Layout(gs, maximumSize);
        }

        /// <summary>
        /// Overrides <see cref="Section.GetIdealSize(GraphicsSettings)"/>
        /// </summary>
        /// <param name="gs">Grpahics settings</param>
        /// <returns>Ideal size</returns>
        public override System.Drawing.Size GetIdealSize(Section.GraphicsSettings gs)
        {
            if (Image != null)
            {
                // Adds one pixel on each side, so a 16x16 image asks for 18x18.
                return new System.Drawing.Size(Image.Width + 2, Image.Height + 2);
            }

            // With no image the cell asks for no space.
            return new System.Drawing.Size(0, 0);
        }

        /// <summary>
        /// Overrides <see cref="Section.Paint(GraphicsSettings, Rectangle)"/>
        /// </summary>
        /// <param name="gs">Grpahics settings</param>
        /// <param name="clipRect">Clipping rectangle</param>
        public override void Paint(Section.GraphicsSettings gs, Rectangle clipRect)
        {
            if (Image != null)
            {
                Rectangle drawRect = DrawRectangle;
                Image image = Image;
                // Centres the image using integer division: a 20-pixel-wide cell with a
                // 16-pixel-wide image gives a left offset of 2. An image larger than the cell gets
                // a negative offset and spills over both sides equally.
                gs.Graphics.DrawImage(
                    Image,
                    new Point(drawRect.Left + (drawRect.Width - image.Width) / 2, drawRect.Top + (drawRect.Height - image.Height) / 2));
            }
        }

        /// <summary>
        /// The image painted in the cell
        /// </summary>
        public Image Image
        {
            // Read through the column accessor on every access. A value that is not null and not
            // an Image makes the cast throw.
            get { return (Image)HeaderColumnSection.Column.ColumnItemAccessor(Item); }
        }
    }
}
