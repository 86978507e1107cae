using Selmetra.Calibration.Encryption.FIPS;
using System;
using System.IO;

namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// FileHashComparator that consider two file equal if its name and hash are the same.
    /// </summary>
    public class FileHashComparator : IFileComparator
    {

        private string _hash;

        private string _name;

        private string _fullName;

        /// <summary>
        /// name of the file. This property is required by Distinct method.
        /// This property needs to be overwrittable.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// full name of the file. This property is required so distinct can check equality in Equals method.
        /// This property needs to be overwrittable.
        /// </summary>
        public string FullName
        {
            // assgins path to _path and name to _name in prop setter.
            set
            {
                _fullName = value;
                _name = Path.GetFileName(value);
            }

            // returns full name of the file
            get
            {
                return _fullName;
            }
        }

        #region OVERRIDEN METHODS TO COMPARE THE OBJECTS

        /// <summary>
        /// The following method is required by Distinct() in order to compare the objects.Check the project file attributes, this code is generated.
        /// This method needs to be overwrittable.
        /// </summary>
        /// <param name="obj">Hash Comparator object</param>
        /// <returns>true if hash and name matches</returns>
        public override bool Equals(object obj)
        {
            //cast the received object to File object
            FileHashComparator that = (FileHashComparator)(obj);

            /* compares the file name and hash. 
            * dont need to check path because: (For Common Folder) 
            * if (the destination path has a same file then create a new file) 
            */
            if (that._name.Equals(this._name))
            {
                // The hash is computed only when two names already match, and it is then cached on
                // the instance, so each file is read at most once.
                if (this._hash == null)
                {
                    this._hash = this.CheckHash(this.FullName);
                }
                if (that._hash == null)
                {
                    that._hash = this.CheckHash(that.FullName);
                }
                // A file that cannot be read hashes to an empty string, so two unreadable files
                // with the same name count as equal.
                return that._hash.Equals(this._hash);
            }

            return false;
        }

        /// <summary>
        /// The following method is required by Distinct() in order to compare the objects.Check the project file attributes, this code is generated.
        /// This method needs to be overwrittable.
        /// </summary>
        /// <returns>hash code of the file name</returns>
        public override int GetHashCode()
        {
            // Only the name is used, so the value does not change once the hash is cached.
            // Grouping works on the name and the hash is checked in Equals.
            return (_name ?? String.Empty).GetHashCode();
        }

        /// <summary>
        /// This method returns a SHA256 hash of the file specified.
        /// </summary>
        /// <param name="filename">Complete file name, including the path.</param>
        /// <returns>SHA256 of the file for comparison.</returns>
        private string CheckHash(string filename)
        {
            // If the read fails, the key stays empty.
            string key = String.Empty;
            try
            {
                using (FileStream fs = File.OpenRead(filename))
                {
                    key = Encryption.ComputeHashFromStream(fs);
                }
            }
            catch (Exception)
            {
            }

            return key;
        }
        #endregion
    }
}
