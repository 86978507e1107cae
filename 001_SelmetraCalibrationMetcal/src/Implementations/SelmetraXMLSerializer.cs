/*
 * Thin wrapper that saves or loads an XmlDocument at a file path by calling XmlDocument.Save and
 * Load directly.
 */
using System.Xml;

namespace Selmetra.Calibration.Metcal.Implementations
{
    public class SelmetraXMLSerializer : IXMLSerializable
    {
        public void Save(XmlDocument document, string path)
        {
            document.Save(path);
        }

        public void Load(XmlDocument document, string path)
        {
            document.Load(path);
        }
    }
}
