using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Selmetra.Metcal.Editor.Project
{
    public class ImportPXEMapping
    {
        /// <summary>
        /// The backing field lets the setter raise a change event for the UI checkbox binding.
        /// </summary>
        bool isSelected = false;

        /// <summary>
        /// Instrument Line
        /// </summary>
        public string InstrumentLine
        {
            get;
            set;
        }

        /// <summary>
        /// PublishFileName
        /// </summary>
        public string PublishFileName
        {
            get;
            set;
        }

        /// <summary>
        /// DestinationPath
        /// </summary>
        public string ProcDirPath
        {
            get;
            set;
        }

        /// <summary>
        /// PXE Path
        /// </summary>
        public string PXEPath
        {
            get;
            set;
        }

        /// <summary>
        /// PXE Version
        /// </summary>
        public string PXEVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Variable to store the checkbox value from UI
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                // The caller name fills in the property name, so listeners receive "IsSelected".
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Notifies the property as selected or not
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "isSelected")
        {
            // When nobody is subscribed, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implements PropertyChanged 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Instrument Class to display Instrument details
    /// </summary>
    public class InstrumentDetails
    {
        /// <summary>
        /// Holds the Instrument string
        /// </summary>
        public string InstrumentString
        {
            get;
            set;
        }


        /// <summary>
        /// Holds the Instrument Type
        /// </summary>
        public InstrumentType InstrumentType
        {
            get;
            set;
        }


        /// <summary>
        /// Holds the Secondary Instrument's Position in the list
        /// </summary>
        public int Position
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the Primary Instrument String
        /// </summary>
        public string DependentPrimary
        {
            get;
            set;
        }
    }
}
