/*
 * Gives typed access to the strings and bitmaps stored under the UrlCheckerResources resource name
 * in this assembly. Each property reads its own key through one shared ResourceManager that is
 * built on first use. Every lookup passes Culture, so when Culture is null the current thread's UI
 * culture decides which localized set answers. The properties hold nothing themselves, and every
 * read is a fresh lookup.
 */
namespace UrlChecker
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// A strongly-typed resource class for looking up the strings and images of
    /// UrlCheckerResources.resx.
    /// </summary>
    internal class UrlCheckerResources
    {
        /// <summary>
        /// Filled by the ResourceManager getter on first use and reused for all later lookups.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must equal the namespace-qualified name of the embedded
                    // resources; if none match, lookups throw MissingManifestResourceException
                    // instead of returning null.
                    resourceMan = new ResourceManager("UrlChecker.UrlCheckerResources", typeof(UrlCheckerResources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null unless set; with null, each lookup uses the current thread's UI culture and falls
        /// back through parent cultures to the neutral resources.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string EvalText1
        {
            // GetString gives null when the key is missing from the resources, so any of these
            // string properties can return null.
            get { return ResourceManager.GetString("EvalText1", Culture); }
        }

        internal static string EvalText2
        {
            get { return ResourceManager.GetString("EvalText2", Culture); }
        }

        internal static string FileExtension
        {
            get { return ResourceManager.GetString("FileExtension", Culture); }
        }

        internal static string FolderLocation
        {
            get { return ResourceManager.GetString("FolderLocation", Culture); }
        }

        internal static string InvalidUrl
        {
            get { return ResourceManager.GetString("InvalidUrl", Culture); }
        }

        internal static string InvalidXML
        {
            get { return ResourceManager.GetString("InvalidXML", Culture); }
        }

        internal static string NoContent
        {
            get { return ResourceManager.GetString("NoContent", Culture); }
        }

        internal static string NoURLsToValidate
        {
            get { return ResourceManager.GetString("NoURLsToValidate", Culture); }
        }

        internal static string NoUrl
        {
            get { return ResourceManager.GetString("NoUrl", Culture); }
        }

        internal static string NoUrlsinXml
        {
            get { return ResourceManager.GetString("NoUrlsinXml", Culture); }
        }

        internal static string SaveFileFailed
        {
            get { return ResourceManager.GetString("SaveFileFailed", Culture); }
        }

        internal static string UnknownErrorMessage
        {
            get { return ResourceManager.GetString("UnknownErrorMessage", Culture); }
        }

        internal static string One
        {
            get { return ResourceManager.GetString("One", Culture); }
        }

        internal static string Zero
        {
            get { return ResourceManager.GetString("Zero", Culture); }
        }

        internal static string UrlPattern
        {
            get { return ResourceManager.GetString("UrlPattern", Culture); }
        }

        internal static string VersionEncoding
        {
            get { return ResourceManager.GetString("VersionEncoding", Culture); }
        }

        internal static Bitmap bar1
        {
            // GetObject gives null for a missing key, and the cast throws InvalidCastException if
            // the stored object is not a Bitmap; the other image properties behave the same way.
            get { return (Bitmap)ResourceManager.GetObject("bar1", Culture); }
        }

        internal static Bitmap greenloading
        {
            get { return (Bitmap)ResourceManager.GetObject("greenloading", Culture); }
        }

        internal static Bitmap mainbarafter1
        {
            get { return (Bitmap)ResourceManager.GetObject("mainbarafter1", Culture); }
        }

        internal static Bitmap mainbarbefore
        {
            get { return (Bitmap)ResourceManager.GetObject("mainbarbefore", Culture); }
        }

        internal static Bitmap redloading
        {
            get { return (Bitmap)ResourceManager.GetObject("redloading", Culture); }
        }

        internal static Bitmap resultbar1
        {
            get { return (Bitmap)ResourceManager.GetObject("resultbar1", Culture); }
        }
    }
}
