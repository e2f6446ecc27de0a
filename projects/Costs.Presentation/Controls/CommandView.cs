/*
 * Keeps a command's name, enabled flag and image as designer-editable properties, raising
 * NameChanged or EnableChanged only when that property's value actually changes, while Image
 * changes raise no event.
 */
namespace Costs.Presentation.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;

    using DevExpress.Utils.Design;

    using ComponentModel = System.ComponentModel.Component;

    /// <summary>
    /// Designer component implementing ICommandView; Image is edited with the DevExpress image
    /// editor.
    /// </summary>
    public class CommandView : ComponentModel, ICommandView
    {
        public event EventHandler EnableChanged;
        public event EventHandler NameChanged;

        Image image;
        string name;
        /// <summary>
        /// Starts true to match the DefaultValue(true) below, so a new command is enabled and the
        /// designer writes nothing for it.
        /// </summary>
        bool enable = true;

        [DefaultValue("")]
        public string Name
        {
            get { return name; }
            set {
                // Assigning the current name again returns here, so subscribers see no event.
                if (name == value) return;

                name = value;
                // The handler is copied to a local first, so an unsubscribe between the null check
                // and the call cannot make it null.
                EventHandler handler = NameChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        [DefaultValue(true)]
        public bool Enable
        {
            get { return enable; }
            set {
                if (enable == value) return;

                enable = value;
                EventHandler handler = EnableChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        [
        Editor("DevExpress.Utils.Design.DXImageEditor", typeof(UITypeEditor)),
        DefaultValue((string)null)
        ]
        public virtual Image Image
        {
            get { return image; }
            set {
                // Assigning the same image instance again is ignored.
                if (image != null && ReferenceEquals(image, value)) return;

                image = value;
            }
        }
    }
}
