using System.IO;

namespace Selmetra.Metcal.Editor.Project
{   
    public static class FileHelper
    {
        #region GLOBAL HELPER ROUTINES

        /// <summary>
        /// The file counts as locked when it cannot be opened for exclusive read. Any IOException
        /// gives true, and that includes a missing file.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            //file is not locked
            return false;
        }

        public static bool IsFileLocked(string fileName)
        {
            return IsFileLocked(new FileInfo(fileName));
        }

        public static bool IsConfigDat(string path)
        {
            // Both checks ignore case. For example, "Config1.DAT" matches.
            return Path.GetExtension(path).ToLower().Equals(".dat") &&
                Path.GetFileName(path).ToLower().StartsWith("config");
        }

        public static bool IsProcedureMap(string path)
        {
            // Both checks ignore case, like the check above.
            return Path.GetExtension(path).ToLower().Equals(".mpf") &&
                Path.GetFileName(path).ToLower().StartsWith("proceduremap");
        }
        #endregion
    }
}
