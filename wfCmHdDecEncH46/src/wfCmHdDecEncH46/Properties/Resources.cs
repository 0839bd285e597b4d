/*
 * Gives typed access to the assembly's embedded resources. ResourceManager builds one manager for
 * the Properties.Resources set on first use and caches it. Culture holds an optional override
 * culture. mpeg2 fetches the bitmap of that name through both.
 */
using DevComponents.DotNetBar;
using System.Globalization;
using System.Reflection;

namespace wfCmHdDecEncH46.Properties
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null unless Culture is set, in which case lookups fall back to the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created only when resourceMan is still null, then kept for every
                // later lookup.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("wfCmHdDecEncH46.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
            }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap mpeg2 {
            get {
                // resourceCulture is passed on every lookup, so setting Culture changes which
                // localized bitmap is returned. A missing resource gives null, and the cast passes
                // that null through.
                object obj = ResourceManager.GetObject("mpeg2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
