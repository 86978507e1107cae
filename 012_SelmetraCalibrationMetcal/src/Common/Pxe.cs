using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Selmetra.Calibration.Metcal
{
    /// <summary>
    /// A procedure executable (.pxe): a package holding the procedure's project (.mcproj).
    /// </summary>
    public class Pxe
    {
        private readonly string _path;

        public Pxe(string path)
        {
            _path = path;
        }

        /// <summary>
        /// Opens the project stream of the package; null when the file holds none or cannot be read.
        /// </summary>
        public Stream OpenMcProj()
        {
            try
            {
                using (var zip = ZipFile.OpenRead(_path))
                {
                    var entry = zip.Entries.FirstOrDefault(e => e.FullName.EndsWith(".mcproj", StringComparison.OrdinalIgnoreCase));
                    if (entry == null)
                    {
                        return null;
                    }

                    var stream = new MemoryStream();
                    using (var s = entry.Open())
                    {
                        s.CopyTo(stream);
                    }

                    stream.Position = 0;
                    return stream;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

}

namespace Selmetra.Calibration.Metcal.Common
{
    /// <summary>What the engine draws.</summary>
    public class DrawConstruct
    {
    }

    /// <summary>A line the engine draws.</summary>
    public class DrawLine
    {
    }
}
