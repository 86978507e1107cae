/*
 * Stores a history of calibration runs in an XML file and exposes each entry as a bindable item.
 * RunHistoryReader and RunHistoryWriter are separate singletons, each with its own
 * RunHistoryDocument. The reader rebuilds its list from the file on each read, while the writer
 * collects items until ClearData and writes its whole list on every WriteRunHistoryFile. Both
 * resolve FileName through Utils.SetPathToUse, so an empty name means the default file. Both also
 * rely on the same element names, so renaming one side breaks the other.
 */
using System;
using System.Collections.Generic;
using Selmetra.Calibration.Metcal.Implementations;
using System.Xml;
using System.Windows;
using System.IO;
using System.Collections.ObjectModel;
using Application = System.Windows.Application;

namespace Selmetra.Calibration.Metcal
{
	/// <summary>
	/// Members is created once and only its contents change, so bindings to the collection stay
	/// attached.
	/// </summary>
	public class RunHistory
	{
		public RunHistory()
		{
		}
		private readonly ObservableCollection<RunHistoryItem> _members = new ObservableCollection<RunHistoryItem>();
		public string Date { get; set; }
		public ObservableCollection<RunHistoryItem> Members
		{
			get { return _members; }
		}
		public override string ToString()
		{
			return "Date:" + Date + " (" + Members.Count.ToString() + " items)";
		}
	}
	public class RunHistoryItem
	{
		private DateTime _dateTime = new DateTime();
		private int _sectionsChosen;
		private int _totalSections;
		private string _uutAssetNumber;
		private string _procedure;
		private string _instrument;
		private string _tpdUid;

		/// <summary>
		/// Collapsed when the global UseMetTeam flag is false, otherwise Visible; the flag is read
		/// on every get.
		/// </summary>
		public Visibility InstrumentVisibility
		{
			get 
			{
				if (!global::Metcal.RunTime.UseMetTeam)
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		public string TimeOnly
		{
			get { return _dateTime.ToShortTimeString(); }
		}

		/// <summary>
		/// Strips the directories, so C:\Procs\abc.mcp shows as abc.mcp; a null or empty procedure
		/// gives an empty string.
		/// </summary>
		public string ProcedureNoPath
		{
			get
			{
				string procNopath = string.Empty;
				if (!string.IsNullOrEmpty(_procedure))
				{
					procNopath = Path.GetFileName(_procedure);
				}
				return procNopath;
			}
		}

		public string Procedure
		{
			get { return _procedure; }
			set { _procedure = value; }
		}
		public string TpdUid
		{
			get { return _tpdUid; }
			set { _tpdUid = value; }
		}
		public string UUTAssetNumber
		{
			get { return _uutAssetNumber; }
			set { _uutAssetNumber = value; }
		}
		public DateTime DateTimeItem
		{
			get { return _dateTime; }
			set { _dateTime = value; }
		}
		public int SectionsChosen
		{
			get { return _sectionsChosen; }
			set { _sectionsChosen = value; }
		}
		public int TotalSections
		{
			get { return _totalSections; }
			set { _totalSections = value; }
		}
		/// <summary>
		/// A zero total shows the localized N/A. Otherwise the two counts are joined with the
		/// localized word, so 3 and 10 give '3 of 10'.
		/// </summary>
		public string SectionText
		{
			get 
			{
				var sectionText = string.Empty;
				if(_totalSections == 0)
				{
					sectionText = global::Metcal.i18n.L.Instance.__("N/A");
				}
				else
				{
					sectionText = _sectionsChosen.ToString() + " " + global::Metcal.i18n.L.Instance.__("of") + " " + _totalSections.ToString();
				}
				return sectionText;
			}
		}
		public string Instrument
		{
			get { return _instrument; }
			set { _instrument = value; }
		}
		public override string ToString()
		{
			return "Asset:" + UUTAssetNumber + "  Procedure:" + Procedure;
		}
	}

	public class RunHistoryDocument
	{
		private readonly List<RunHistoryItem> _lstRunHistoryItems = new List<RunHistoryItem>();
		internal List<RunHistoryItem> RunHistoryItems
		{
			get { return _lstRunHistoryItems; }
		}
		/// <summary>
		/// An index that is negative or at least Count returns null instead of throwing.
		/// </summary>
		internal RunHistoryItem GetRunHistory(int index)
		{
			RunHistoryItem runHistoryItem = null;
			if (index < _lstRunHistoryItems.Count && index >= 0)
			{
				runHistoryItem = _lstRunHistoryItems[index];
			}
			return runHistoryItem;
		}
	}

	/// <summary>
	/// The static Instance is the only object, so every caller shares its FileName and its last
	/// loaded document.
	/// </summary>
	public sealed class RunHistoryReader // singleton
	{
		private RunHistoryDocument _runHistoryDoc;
		private static readonly RunHistoryReader _instance = new RunHistoryReader();
		public static RunHistoryReader Instance
		{
			get { return _instance; }
		}
		private RunHistoryReader() { }
		private XmlDocument _xmlDoc;
		private string _fileName = string.Empty;
		public int HistoryNodesCount
		{
			get 
			{
				int elementCount = 0;
				if (_runHistoryDoc != null)
				{
					elementCount = _runHistoryDoc.RunHistoryItems.Count;
				}
				return elementCount;
			}
		}
		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		public RunHistoryItem GetHistoryItem(int index)
		{
			RunHistoryItem item = null;
			if (_runHistoryDoc != null)
			{
				item = _runHistoryDoc.GetRunHistory(index);
			}
			return item;
		}

		/// <summary>
		/// reads the run history file and fills the run history items
		/// </summary>
		public bool ReadRunHistoryFile(bool sortList, IXMLSerializable serializer = null)
		{
			serializer = serializer ?? new SelmetraXMLSerializer();
			bool isSuccess = false;
			try
			{
				// If the file's directory does not exist, this returns false and keeps the current
				// document. An empty FileName is first replaced by the default path, and that path
				// is kept.
				if (Utils.SetPathToUse(ref _fileName))
				{
					// The old document is replaced before loading, so a load or parse error leaves
					// an empty or partly filled list while the method returns false.
					_runHistoryDoc = new RunHistoryDocument();
					_xmlDoc = new XmlDocument();
					serializer.Load(_xmlDoc, _fileName);
					XmlElement nativeElement = _xmlDoc["RunHistories"];
					// Each child of the root is cast to XmlElement, and only RunHistory elements
					// become items. A missing root or a non-element child throws, and the read
					// returns false.
					foreach (XmlElement node in nativeElement)
					{
						if (node.Name.Equals("RunHistory"))
						{
							RunHistoryItem item = new RunHistoryItem();
							foreach (XmlElement xmlnode in node)
							{
								// Unknown elements are ignored and missing ones leave the item's
								// defaults. A date or number that Convert cannot parse throws and
								// ends the whole read.
								switch (xmlnode.Name)
								{
									case "DateTime":
										item.DateTimeItem = Convert.ToDateTime(xmlnode.InnerText);
										break;
									case "UUT_Asset":
										item.UUTAssetNumber = xmlnode.InnerText;
										break;
									case "Procedure":
										item.Procedure = xmlnode.InnerText;
										break;
									case "TpdUid":
										item.TpdUid = xmlnode.InnerText;
										break;
									case "Instrument":
										item.Instrument = xmlnode.InnerText;
										break;
									case "SectionsChosen":
										item.SectionsChosen = Convert.ToInt32(xmlnode.InnerText);
										break;
									case "TotalSections":
										item.TotalSections = Convert.ToInt32(xmlnode.InnerText);
										break;
									default:
										break;
								}
							}
							_runHistoryDoc.RunHistoryItems.Add(item);
						}
					}
					// sort descending by date
					if (sortList)
					{
						_runHistoryDoc.RunHistoryItems.Sort(delegate (RunHistoryItem x, RunHistoryItem y)
						{
							// Comparing y to x reverses the order, so the newest run comes first.
							return y.DateTimeItem.CompareTo(x.DateTimeItem);
						}
						);
					}
					isSuccess = true;
				}

			}
			catch (Exception)
			{
				isSuccess = false;
			}
			return isSuccess;
		}
	}
	public sealed class RunHistoryWriter // singleton
	{
		private RunHistoryDocument _runHistDoc = new RunHistoryDocument();
		/// <summary>
		/// 24-hour pattern, so 1:07 PM is written as 13:07:00; the reader parses it back with
		/// Convert.ToDateTime.
		/// </summary>
		private string historyDateTimeFormat = "yyyy-MM-dd HH:mm:ss"; // 24 hr format

		private XmlDocument _xmlDoc;
		private static readonly RunHistoryWriter _instance = new RunHistoryWriter();
		public static RunHistoryWriter Instance
		{
			get { return _instance; }
		}
		private RunHistoryWriter() { }
		private string _fileName = string.Empty;
		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}
		private int _count;

		public void ClearData()
		{
			_runHistDoc = new RunHistoryDocument();
			_count = 0;
		}
		/// <summary>
		/// Adds a run history item 
		/// </summary>
		public void AddRunHistory(RunHistoryItem runHistItem)
		{
			if (runHistItem != null)
			{
				_runHistDoc.RunHistoryItems.Add(runHistItem);
				_count++;
			}
		}		

		/// <summary>
		/// A null list is ignored, but null entries inside it are added and later skipped by
		/// WriteRunHistoryFile.
		/// </summary>
		public void AddRunHistoryList(List<RunHistoryItem> runHistItems)
		{
			if (runHistItems != null)
			{
				foreach (var run in runHistItems)
				{
					_runHistDoc.RunHistoryItems.Add(run);
					_count++;
				}
			}
		}
		/// <summary>
		/// writes the run history document to the file
		/// </summary>
		public bool WriteRunHistoryFile(IXMLSerializable serializer = null)
		{
			serializer = serializer ?? new SelmetraXMLSerializer();
			bool isSuccess = false;
			// The XML is rebuilt from the writer's full item list on each call, in list order;
			// nothing the reader loaded is merged in.
			_xmlDoc = new XmlDocument();
			try
			{
				// the document root element
				XmlNode docRoot = _xmlDoc.CreateElement("RunHistories");
				_xmlDoc.AppendChild(docRoot);

				foreach (RunHistoryItem item in _runHistDoc.RunHistoryItems)
				{
					if (item != null)
					{
						XmlNode runHist = _xmlDoc.CreateElement("RunHistory");
						docRoot.AppendChild(runHist);

						XmlNode xmlItem = _xmlDoc.CreateElement("DateTime");
						xmlItem.InnerText = item.DateTimeItem.ToString(historyDateTimeFormat);
						runHist.AppendChild(xmlItem);

						xmlItem = _xmlDoc.CreateElement("UUT_Asset");
						xmlItem.InnerText = item.UUTAssetNumber;
						runHist.AppendChild(xmlItem);

						xmlItem = _xmlDoc.CreateElement("Procedure");
						xmlItem.InnerText = item.Procedure;
						runHist.AppendChild(xmlItem);

						xmlItem = _xmlDoc.CreateElement("TpdUid");
						xmlItem.InnerText = item.TpdUid;
						runHist.AppendChild(xmlItem);

						xmlItem = _xmlDoc.CreateElement("Instrument");
						xmlItem.InnerText = item.Instrument;
						runHist.AppendChild(xmlItem);

						xmlItem = _xmlDoc.CreateElement("SectionsChosen");
						xmlItem.InnerText = item.SectionsChosen.ToString();
						runHist.AppendChild(xmlItem);

						xmlItem = _xmlDoc.CreateElement("TotalSections");
						xmlItem.InnerText = item.TotalSections.ToString();
						runHist.AppendChild(xmlItem);
					}
				}
				// The path is checked only after the XML is built; if the directory is missing,
				// nothing is saved and false is returned.
				if (Utils.SetPathToUse(ref _fileName))
				{
					serializer.Save(_xmlDoc, _fileName);
					isSuccess = true;
				}

			}
			catch (Exception)
			{
				isSuccess = false;
			}
			return isSuccess;
		}
	}
	class Utils
	{
		/// <summary>
		/// Returns true only when the path's directory exists. It neither creates the directory nor
		/// checks for the file, and it writes the default path back through ref.
		/// </summary>
		public static bool SetPathToUse(ref string fileName)
		{
			bool isSuccess = false;
			// use the default path
			if (fileName.Length == 0)
			{
				fileName = GetRunHistoryDefaultPath();
			}

			if (Directory.Exists(Path.GetDirectoryName(fileName)))
			{
				isSuccess = true;
			}
			return isSuccess;
		}
		public static string GetRunHistoryDefaultPath()
		{
			// %PROGRAMDATA% is expanded from the environment, giving for example
			// C:\ProgramData\Selmetra\RunHistory.xml; if the variable is unset, the token stays in
			// the text.
			string path = Environment.ExpandEnvironmentVariables(@"%PROGRAMDATA%\Selmetra");
			return path + @"\" + "RunHistory.xml";
		}
	}
}
