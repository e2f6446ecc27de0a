/*
 * View with a description, an edit event and one extra button, set up with a caption and optional
 * image, with its own visibility and click event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mirivex.Controls
{
	public interface IDialogDataSourceView
    {
	    Control GetControl();
	    event EventHandler EditClicked;
	    string Description { set; }
	    void SetupExtraButton1(string caption, Image image = null);
	    bool ExtraButton1Visible { get; set; }
	    event EventHandler ExtraButton1Clicked;
    }
}
