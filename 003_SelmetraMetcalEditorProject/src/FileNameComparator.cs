using System.IO;

namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// FileComparator that consider two file equal if its name is the same.
    /// </summary>
    internal class FileNameComparator : IFileComparator
    {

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
            set
            {
                _fullName = value;
                // Only the file name is compared, so files with the same name in different folders
                // are equal.
                _name = Path.GetFileName(value);
            }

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
        public override bool Equals(object obj)
        {
            FileNameComparator that = (FileNameComparator)(obj);
            // The comparison is ordinal and case-sensitive, so "A.sub" and "a.sub" fall into
            // different groups.
            return that._name.Equals(this._name);
        }

        /// <summary>
        /// The following method is required by Distinct() in order to compare the objects.Check the project file attributes, this code is generated.
        /// This method needs to be overwrittable.
        /// </summary>
        public override int GetHashCode()
        {
            return this._name.GetHashCode();
        }
        #endregion
    }
}
