using System.Reflection;

namespace Mirivex.Controls
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
internal class Resource1 {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Resource1() {
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Mirivex.Controls.Resource1", typeof(Resource1).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return resourceCulture;
        }
        set {
            resourceCulture = value;
        }
    }
    
    internal static global::System.Drawing.Bitmap checkbox_no {
        get {
            object obj = ResourceManager.GetObject("checkbox_no", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap checkbox_yes {
        get {
            object obj = ResourceManager.GetObject("checkbox_yes", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static System.Drawing.Icon CollapseGroup {
        get {
            object obj = ResourceManager.GetObject("CollapseGroup", resourceCulture);
            return ((System.Drawing.Icon)(obj));
        }
    }

    internal static global::System.Drawing.Bitmap ColumnsButton {
        get {
            object obj = ResourceManager.GetObject("ColumnsButton", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap delete_16_1 {
        get {
            object obj = ResourceManager.GetObject("delete_16_1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap down {
        get {
            object obj = ResourceManager.GetObject("down", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap down2 {
        get {
            object obj = ResourceManager.GetObject("down2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static System.Drawing.Icon DownArrow {
        get {
            object obj = ResourceManager.GetObject("DownArrow", resourceCulture);
            return ((System.Drawing.Icon)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap download1 {
        get {
            object obj = ResourceManager.GetObject("download1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap excel {
        get {
            object obj = ResourceManager.GetObject("excel", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static System.Drawing.Icon ExpandGroup {
        get {
            object obj = ResourceManager.GetObject("ExpandGroup", resourceCulture);
            return ((System.Drawing.Icon)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap funnel {
        get {
            object obj = ResourceManager.GetObject("funnel", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap funnel2 {
        get {
            object obj = ResourceManager.GetObject("funnel2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap funnel2_remove1 {
        get {
            object obj = ResourceManager.GetObject("funnel2_remove1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap open_16 {
        get {
            object obj = ResourceManager.GetObject("open_16", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap save1 {
        get {
            object obj = ResourceManager.GetObject("save1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap search_16 {
        get {
            object obj = ResourceManager.GetObject("search_16", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap up {
        get {
            object obj = ResourceManager.GetObject("up", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static global::System.Drawing.Bitmap up2 {
        get {
            object obj = ResourceManager.GetObject("up2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
    
    internal static System.Drawing.Icon UpArrow {
        get {
            object obj = ResourceManager.GetObject("UpArrow", resourceCulture);
            return ((System.Drawing.Icon)(obj));
        }
    }
}
}
