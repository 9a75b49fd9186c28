using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace App
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode()]
    internal sealed class Resources2
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources2()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager(EmbeddedStringReader.ReadString(63014), typeof(Resources2).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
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

        public static Bitmap NorsaLia
        {
            get
            {
                object objectValue = ResourceManager.GetObject(EmbeddedStringReader.ReadString(63085), resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        public static Icon NorsaLia_icon
        {
            get
            {
                object objectValue = ResourceManager.GetObject(EmbeddedStringReader.ReadString(63116), resourceCulture);
                return (Icon)objectValue;
            }
        }

        public static Bitmap NorsaLia_logo
        {
            get
            {
                object objectValue = ResourceManager.GetObject(EmbeddedStringReader.ReadString(63157), resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        public static Bitmap eVolve
        {
            get
            {
                object objectValue = ResourceManager.GetObject(EmbeddedStringReader.ReadString(63198), resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        public static Icon eVolve_icon
        {
            get
            {
                object objectValue = ResourceManager.GetObject(EmbeddedStringReader.ReadString(63211), resourceCulture);
                return (Icon)objectValue;
            }
        }

        public static Bitmap eVolve_logo
        {
            get
            {
                object objectValue = ResourceManager.GetObject(EmbeddedStringReader.ReadString(63234), resourceCulture);
                return (Bitmap)objectValue;
            }
        }
    }
}
