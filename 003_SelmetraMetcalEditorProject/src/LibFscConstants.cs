namespace Selmetra.Metcal.Editor.Project
{
    public class LibFscConstants
    {
        /// <summary>
        /// Default name for the file holding the LibraryFSC list
        /// </summary>
        public const string LibraryFscXmlFile = "libraryfsc.xml";

        /// <summary>
        /// Default Config file name for the DataTypeMap file
        /// </summary>
        public const string DataTypeMapXmlFile = "datatypemap.xml";
    }
}
