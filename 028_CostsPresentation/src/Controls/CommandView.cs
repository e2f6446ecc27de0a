/*
 * A designer-editable component that holds a command's name, enabled flag and image, with the
 * DevExpress image editor attached to the Image property. It implements ICommandView so the
 * command's view state can be described on a form.
 */
namespace Costs.Presentation.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;

    using DevExpress.Utils.Design;

    using ComponentModel = System.ComponentModel.Component;

    public class CommandView : ComponentModel, ICommandView
    {
        public event EventHandler EnableChanged;
        public event EventHandler NameChanged;

        Image image;

        [DefaultValue("")]
        public string Name { get; set; }

        [DefaultValue(true)]
        public bool Enable { get; set; }

        [
        Editor("DevExpress.Utils.Design.DXImageEditor", typeof(UITypeEditor)),
        DefaultValue((string)null)
        ]
        public virtual Image Image
        {
            get { return image; }
            set {
                // Assigning the same non-null image instance again returns early without storing
                // it.
                if (image != null && ReferenceEquals(image, value)) return;

                image = value;
            }
        }
    }
}
