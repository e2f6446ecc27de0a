/*
 * Abstract base for toolbar sections that report an ideal and a minimum width and carry a settable
 * Visible flag.
 */
namespace Mirivex.Controls.GroupList.Sections
{
    public abstract class OptionsToolbarSection : Section
    {
        public override bool Visible { get; set; }

        public abstract int IdealWidth { get; }
        public abstract int MinimumWidth { get; }

        protected OptionsToolbarSection(GridViewControl gridViewControl) 
            : base(gridViewControl)
        {
        }
    }
}
