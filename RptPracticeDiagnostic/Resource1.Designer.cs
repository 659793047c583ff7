namespace RptPracticeDiagnostic
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>The footnote flag icons, Image1 to Image10.</summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resource1
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resource1()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("RptPracticeDiagnostic.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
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

        internal static Bitmap Image1
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Image1", resourceCulture);
            }
        }

        internal static Bitmap Image2
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Image2", resourceCulture);
            }
        }

        internal static Bitmap Image3
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Image3", resourceCulture);
            }
        }

        internal static Bitmap Image4
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Image4", resourceCulture);
            }
        }

        internal static Bitmap Image5
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Image5", resourceCulture);
            }
        }

        internal static Bitmap Image6
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Image6", resourceCulture);
            }
        }

        internal static Bitmap Image7
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Image7", resourceCulture);
            }
        }

        internal static Bitmap Image8
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Image8", resourceCulture);
            }
        }

        internal static Bitmap Image9
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Image9", resourceCulture);
            }
        }

        internal static Bitmap Image10
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Image10", resourceCulture);
            }
        }
    }
}
