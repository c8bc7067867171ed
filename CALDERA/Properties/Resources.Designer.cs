// The toolbar images of the program, in the shape that the resource designer writes for
// Properties/Resources.resx. The art is not in the tree: each name holds a blank placeholder.
namespace CALDERA.Properties {
    
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CALDERA.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap ArrangeSideBySide {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ArrangeSideBySide", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ArrangeWindows {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ArrangeWindows", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ChartSave {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ChartSave", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ChartType_Column {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ChartType_Column", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Close {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Close", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Delete {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Delete", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap FullScreen {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FullScreen", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap RadialChart {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RadialChart", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap RefreshDocView {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RefreshDocView", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap SearchWeb {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SearchWeb", resourceCulture)));
            }
        }
    }
}
