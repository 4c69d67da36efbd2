/*
 * Builds fixed resource URIs for icon images packaged with an assembly, with one static field per
 * image plus two folder URIs. Each field joins the prefix from UriPrefix.PackApplication, the
 * simple name of the calling assembly, and a path under Images. The path uses the WPF
 * "AssemblyName;component/path" form, which addresses a resource compiled into the named assembly.
 * All values are computed once, in declaration order, when the type is first initialized, and no
 * code here changes them afterwards.
 */
using System;
using System.Reflection;

namespace CallaVik.Images
{
    /// <summary>
    /// Static, so every consumer shares the same Uri instances. The fields are plain public statics
    /// rather than readonly, so an assignment to one is seen by all later readers.
    /// </summary>
    public static class ImageUri
    {
        /// <summary>
        /// This folder URI ends in a slash, and standard URI resolution keeps that last segment, so
        /// new Uri(OUriLarge, "X.png") points inside Images/Large. Without the trailing slash,
        /// "Large" would be replaced by "X.png".
        /// </summary>
        public static Uri OUriLarge = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Large/", UriKind.RelativeOrAbsolute);

        /// <summary>
        /// Base for small icons; resolving "Open.png" against it gives the same location as OOpen
        /// below.
        /// </summary>
        public static Uri OUriSmall = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/", UriKind.RelativeOrAbsolute);

        /// <summary>
        /// Each field looks up the assembly name with its own reflection call instead of sharing
        /// one result. The Uri constructor only parses the string, so a misspelled or renamed file
        /// under Images/Small shows up only when the image is loaded.
        /// </summary>
        public static Uri OOpen = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/Open.png", UriKind.RelativeOrAbsolute);
        public static Uri OClose = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/Close.png", UriKind.RelativeOrAbsolute);

        public static Uri OSaveStl = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/SaveStl.png", UriKind.RelativeOrAbsolute);
        public static Uri OSaveGarrerel = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/SaveGarrerel.png", UriKind.RelativeOrAbsolute);
        public static Uri OSaveStack = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/SaveStack.png", UriKind.RelativeOrAbsolute);

        public static Uri OColorTable = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/ColorTable.png", UriKind.RelativeOrAbsolute);
        public static Uri OScreenShot = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/ScreenShot.png", UriKind.RelativeOrAbsolute);
        public static Uri OTrash = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/Trash.png", UriKind.RelativeOrAbsolute);
        public static Uri OSettings = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/Settings.png", UriKind.RelativeOrAbsolute);

        /// <summary>
        /// The logo is the only entry here with a .jpg extension, and the string must match the
        /// packaged file's extension exactly.
        /// </summary>
        public static Uri OTuLogo = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/TuLogo.jpg", UriKind.RelativeOrAbsolute);
        public static Uri OTuZoom = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/TuZoom.png", UriKind.RelativeOrAbsolute);

        /// <summary>
        /// The six Ansicht icons share the Small folder and differ only by file name.
        /// </summary>
        public static Uri OAnsichtUnten = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/AnsichtUnten.png", UriKind.RelativeOrAbsolute);
        public static Uri OAnsichtOben = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/AnsichtOben.png", UriKind.RelativeOrAbsolute);
        public static Uri OAnsichtLinks = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/AnsichtLinks.png", UriKind.RelativeOrAbsolute);
        public static Uri OAnsichtRechts = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/AnsichtRechts.png", UriKind.RelativeOrAbsolute);
        public static Uri OAnsichtVorn = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/AnsichtVorn.png", UriKind.RelativeOrAbsolute);
        public static Uri OAnsichtHinten = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/AnsichtHinten.png", UriKind.RelativeOrAbsolute);

        /// <summary>
        /// PhongShading and FlatShading are separate images, as are ShowFaces and ShowMesh below.
        /// </summary>
        public static Uri OPhongShading = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/PhongShading.png", UriKind.RelativeOrAbsolute);
        public static Uri OFlatShading = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/FlatShading.png", UriKind.RelativeOrAbsolute);

        public static Uri OShowFaces = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/ShowFaces.png", UriKind.RelativeOrAbsolute);
        public static Uri OShowMesh = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/ShowMesh.png", UriKind.RelativeOrAbsolute);

        /// <summary>
        /// A new icon follows the same pattern of prefix, assembly name and Images/Small path.
        /// </summary>
        public static Uri OInvNormal = new Uri(UriPrefix.PackApplication + System.Reflection.Assembly.GetCallingAssembly().GetName().Name + @";component/Images/Small/InvNormal.png", UriKind.RelativeOrAbsolute);
    }
}
