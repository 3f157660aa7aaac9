using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace GalteTra
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    partial class LaneUC
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal LaneUC()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    ResourceManager manager = new ResourceManager("GalteTra.LaneUC", typeof(LaneUC).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Point label1_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("label1.TrayLocation", resourceCulture);
                return (Point)obj;
            }
        }

        internal static Point pictureBox1_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("pictureBox1.TrayLocation", resourceCulture);
                return (Point)obj;
            }
        }

        internal static Point pictureBox2_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("pictureBox2.TrayLocation", resourceCulture);
                return (Point)obj;
            }
        }

        internal static Point userControl31_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("userControl31.TrayLocation", resourceCulture);
                return (Point)obj;
            }
        }

        internal static Point userControl32_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("userControl32.TrayLocation", resourceCulture);
                return (Point)obj;
            }
        }
    }
}
