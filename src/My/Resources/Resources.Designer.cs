using System.Drawing;
using System.Globalization;
using System.Resources;

namespace RadioManager.My.Resources
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("RadioManager.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        internal static Bitmap bandwidth
        {
            get
            {
                object obj = ResourceManager.GetObject("bandwidth", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap ch
        {
            get
            {
                object obj = ResourceManager.GetObject("ch", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap narrow
        {
            get
            {
                object obj = ResourceManager.GetObject("narrow", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap RM_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("RM_icon", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap rx
        {
            get
            {
                object obj = ResourceManager.GetObject("rx", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap tx
        {
            get
            {
                object obj = ResourceManager.GetObject("tx", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap TXicon
        {
            get
            {
                object obj = ResourceManager.GetObject("TXicon", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap wide
        {
            get
            {
                object obj = ResourceManager.GetObject("wide", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
}
