/*
 * Consolidator gathers every non-main item referenced by the .mcproj files under a root folder and
 * groups those files first by file name, then by name plus SHA256 content hash. It copies each
 * group of identical files into a Common folder and deletes the originals. It renames leftover
 * same-name files whose contents differ, then rewrites each project's quoted item paths to the new
 * locations and removes empty directories. ConsolidateFolder drives the whole run and creates the
 * static output log. The private steps write to that log, so ConsolidateFolder must create it
 * before ExtractCommonFiles or any later step runs. A cancel flag, set from a progress window
 * running on its own STA thread, stops the reading of projects.
 */
using Selmetra.Calibration.Metcal;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Selmetra.Metcal.Editor.Project
{
    /// <summary>
    /// Consolidate class allows to remove duplicates files in the input directory and update all the project with the new references
    /// </summary>
    public static class Consolidator
    {
        /// <summary>
        /// Log writer shared by every step of a run; created in ConsolidateFolder, disposed at the
        /// end of the run or by Cleanup.
        /// </summary>
        static OutputHelper output;

        /// <summary>
        /// This method consolidates the sub procedures from the METCAL projects.
        /// </summary>
        /// <param name="inputdirPath">input directory to consolidate the procedures</param>
        /// <param name="fromMenuOption">If consoldiate from the menu option</param>
        /// <param name="cancelWin">progress window object</param>
        public static void ConsolidateFolder(string inputdirPath, bool fromMenuOption, CancelWindow cancelWin = null)
        {
            // Project files are MSBuild-style XML, so elements must be queried with this namespace
            // or Descendants and Elements match nothing.
            XNamespace ns = "http://schemas.microsoft.com/developer/msbuild/2003";
            CancelWindow cancelWindow = null;
            string rootDir = inputdirPath;
            bool cancelBuild = false;

            
            // The open solution is closed and loaded projects are purged before any project file
            // on disk is read or rewritten; the same sequence runs again at the end of the run.
            METCALProjectPackage.Instance.ClearMetcalOutput();
            METCALProjectPackage.Instance.Solution.Close(true);
            METCALProjectPackage.Instance.PurgeProjects();
            if (McRegistry.IsMassConversion)
            {
                McRegistry.Cleanup();
            }

            // used for cancel window thread
            using (ManualResetEvent manulResetEvent = new ManualResetEvent(false))
            {
                //open folder browser dialog
                using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
                {
                    // The user is asked for a folder only when no path was passed in; cancelling
                    // the dialog returns before any log file is created.
                    if (rootDir == null)
                    {
                        folderDialog.ShowNewFolderButton = false;
                        folderDialog.Description = "Select Top Level Project Directory";
                        
                        if (folderDialog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        else
                        {
                            rootDir = folderDialog.SelectedPath;
                        }
                    }
                }

                // The log goes into the root folder and its name carries the value of
                // CommonUtils.CurrentDateTime(), so each run gets its own log.
                String filename = "consolidate_" + CommonUtils.CurrentDateTime() + ".log";
                string logFilename = Path.Combine(rootDir, filename);
                string commonFolder = Path.Combine(rootDir, "Common");
                DirectoryInfo topLevelDir = new DirectoryInfo(rootDir);

                output = new OutputHelper(logFilename);
                
                // add starting date to output message
                DateTime now = DateTime.Now;
                output.WriteLine(string.Format("Consolidate process started: {0}", now));
                output.WriteLine("");

                // The extension test is an exact, case-sensitive string comparison. The query is
                // lazy, so Count(), Any() and the foreach below each walk the directory tree
                // again.
                string[] extensions = { ".mcproj" };
                var projectFiles = Directory.EnumerateFiles(topLevelDir.ToString(), "*.*", SearchOption.AllDirectories)
                .Where(s => extensions.Any(ext => ext == Path.GetExtension(s)));

                output.WriteLine(string.Format("Number of projects found: {0}", projectFiles.Count()));
                output.WriteLine("");

                // recursively get the list of all the metcal projects in the folder
                if (projectFiles.Any())
                {
                    // A caller-supplied window is reused and never closed here. Only the thread
                    // below sets cancelBuild, so with a supplied window the run cannot be
                    // cancelled from this method.
                    if (cancelWin != null)
                    {
                        cancelWindow = cancelWin;
                    }
                    else
                    {
                        //Start the Cancel Window in a thread
                        manulResetEvent.Reset();
                        // The thread builds the window, signals the event, then blocks in
                        // ShowDialog until the window closes; cancelBuild is set only after that,
                        // if the window reports it was cancelled.
                        Thread th = new Thread(() =>
                        {
                            ProgressWinInfo pwInfo = new ProgressWinInfo()
                            {
                                Progress1_ContinuousProgress = true,
                                Progress1_Text = "Consolidate in progress..."
                            };
                            CancelWindow w = new CancelWindow(pwInfo, "");
                            w.CancelClosesWindowImmediately = true;
                            manulResetEvent.Set();
                            cancelWindow = w;
                            w.ShowDialog();
                            if (w.IsWindowCancelled)
                            {
                                cancelBuild = true;
                            }
                        });
                        // The window needs an STA thread. Making it a background thread keeps it
                        // from holding the process open.
                        th.SetApartmentState(ApartmentState.STA);
                        th.IsBackground = true;
                        th.Start();
                        // Blocks until the other thread has created the window, so the reading
                        // loop starts only once the progress UI exists.
                        manulResetEvent.WaitOne();
                    }

                    //extract the  project path and common path from the metcal project to a dictionary
                    Dictionary<String, List<ProjectItemProperties>> commonPathProjectStore = new Dictionary<string, List<ProjectItemProperties>>();
                    // The store maps the absolute path of each non-main item to every (project,
                    // path as written) pair that references it. A file shared by three projects
                    // gets one key with three entries.
                    foreach (var pItem in projectFiles)
                    {
                        try
                        {
                            // Cancellation is checked only between projects, never in the middle
                            // of one.
                            if (cancelBuild)
                            {
                                break;
                            }
                            // Takes every child element of every ItemGroup under Project; any
                            // element kind counts as an item.
                            var itemgroups = XDocument.Load(pItem)
                                            .Descendants(ns + "Project")
                                            .Elements(ns + "ItemGroup")
                                            .Elements()
                                            .ToList();


                            // Convert.ToBoolean of a null string is false, so items with no
                            // MainProcedure element are kept. A value that is not a boolean
                            // throws, and the outer catch skips that whole project.
                            var query = from eachItem in itemgroups
                                        where
                                         !Convert.ToBoolean(
                                             (string)eachItem.Element(ns + "MainProcedure"))
                                        select eachItem;
                            
                            var commonFilesList = query.ToList();

                            foreach (var file in commonFilesList)
                            {
                                try
                                {
                                    // The item's last attribute is read as its path and combined
                                    // with the project's folder. Example: C:\R\A\a.mcproj with
                                    // "..\S\x.mcs" gives C:\R\A\..\S\x.mcs; Path.Combine does not
                                    // collapse the ".." segment, so the key keeps it as written.
                                    string projectPath = MakeAbsolute(Path.GetDirectoryName(pItem), file.LastAttribute.Value);
                                    ProjectItemProperties itemProps = new ProjectItemProperties();
                                    itemProps.ProjectName = pItem;
                                    itemProps.RelativePath = file.LastAttribute.Value;

                                    // if the key is already present then just add the values
                                    if (commonPathProjectStore.ContainsKey(projectPath))
                                    {
                                        commonPathProjectStore[projectPath].Add(itemProps);
                                    }
                                    else
                                    {
                                        commonPathProjectStore.Add(projectPath, new List<ProjectItemProperties>() { itemProps });
                                    }

                                }
                                catch (Exception fe)
                                {
                                    // A bad item, such as one with no attributes, is logged and
                                    // the rest of the project is still read; a project that fails
                                    // to load is logged at the outer catch and skipped.
                                    output.WriteLine("Exception when reading each item of the project:" + fe.Message);
                                    output.WriteLine("Project File:" + file);
                                }

                            }
                        }
                        catch (Exception e)
                        {
                            output.WriteLine("Exception when reading the project: " + e.Message);
                            output.WriteLine("Project File: " + pItem);
                        }

                    }

                    // If there are items to process, then extract duplicate files and update the project
                    if (!cancelBuild && commonPathProjectStore.Keys.Any())
                    {
                        output.WriteLine(string.Format("Number of files found other than Main Procedures: {0}", commonPathProjectStore.Keys.ToList().Count));
                        output.WriteLine("Processing files to find duplicates...");

                        try
                        {
                            // The returned map goes from an original absolute path, as used for
                            // keys in the store, to its new full path in Common or its renamed
                            // path, so the lookup below finds the projects that referenced it.
                            Dictionary<String, String> commonSubprocName = ExtractCommonFiles(commonPathProjectStore.Keys.ToList(), commonFolder);
                            if (commonSubprocName.Any())
                            {
                                // Empty directories are only removed when at least one file was
                                // moved or renamed.
                                output.WriteLine("Updating projects with new common path for its items...");
                                foreach (var pathKey in commonSubprocName)
                                {
                                    // Files have already been moved and deleted, so every project
                                    // is still updated to keep its references valid.
                                    if (cancelBuild)
                                    {
                                        output.WriteLine("Cancel requested after files were moved; updating remaining projects.");
                                    }
                                    var itmPopList = commonPathProjectStore[pathKey.Key];

                                    foreach (var pItem in itmPopList)
                                    {
                                        // Relative path from the project file to the new location.
                                        // Example: project C:\R\A\a.mcproj, new file
                                        // C:\R\Common\x.mcs gives "../Common/x.mcs", unescaped and
                                        // turned into "..\Common\x.mcs".
                                        string relativePath = MakeRelative(pathKey.Value, Path.GetFullPath(pItem.ProjectName));

                                        // The whole project file is read and written once per
                                        // referenced item, so a project with three moved items is
                                        // rewritten three times.
                                        var fileContent = File.ReadAllText(pItem.ProjectName);
                                        // Only the quoted attribute value is replaced, so other
                                        // references that merely contain the old string stay.
                                        fileContent = fileContent.Replace("\"" + pItem.RelativePath + "\"", "\"" + relativePath + "\"");
                                        File.WriteAllText(pItem.ProjectName, fileContent);

                                        output.WriteLine("Updated project: " + Path.GetFileName(pItem.ProjectName) + " items to new path " + relativePath);
                                    }
                                }

                                //Delete empty Sub directories recursively
                                SearchDirectoryTree(new DirectoryInfo(rootDir));
                                output.WriteLine("Deleted empty sub directories");
                            }
                            else
                            {
                                output.WriteLine("No duplicates found");
                            }
                        }
                        catch (Exception e)
                        {
                            // Any exception here stops the remaining project updates, but files
                            // already copied and deleted stay that way.
                            output.WriteLine("Consolidate failed: " + e.Message);
                        }

                    }
                    else
                    {
                        output.WriteLine("No files found to process other than Main Procedures");
                    }
                    // Only a window this method created is closed, and only when not cancelled; a
                    // cancelled window has already closed itself. Close goes through the window's
                    // Dispatcher because the window belongs to the other thread.
                    if (cancelWin == null && cancelWindow != null && !cancelBuild)
                    {
                        cancelWindow.Dispatcher.Invoke(new Action(() => cancelWindow.Close()));
                    }

                }
                else
                {
                    output.WriteLine("No projects found in the directory to process,exiting...");
                }

                //output execution time
                output.WriteLine(""); //add empty spaces while capturing execution time
                if (cancelBuild)
                {
                    output.WriteLine("Consolidate Cancelled.");
                }
                else
                {
                    output.WriteLine("Consolidate Complete.");
                }
                // Elapsed time is measured from the start time logged at the top of the run.
                TimeSpan diff = System.DateTime.Now - now;
                output.WriteLine(string.Format("Running Time: {0} seconds ", diff.TotalSeconds));

                METCALProjectPackage.Instance.ClearMetcalOutput();
                METCALProjectPackage.Instance.Solution.Close(false);
                METCALProjectPackage.Instance.PurgeProjects();
                if (McRegistry.IsMassConversion)
                {
                    McRegistry.Cleanup();
                }
                // Callers that did not come from the menu get only the log file, with no message
                // box.
                if (fromMenuOption)
                {
                    if (cancelBuild)
                    {
                        MessageBox.Show("Sub Procedure Consolidation cancelled. Please refer to the log file in the output folder:\n" + logFilename,
                                   Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("Sub Procedure Consolidation completed. Please refer to the log file in the output folder:\n" + logFilename,
                                   Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // The static field still points at the disposed helper afterwards; Cleanup may
                // dispose it again.
                output.Dispose();
            }
        }

        /// <summary>
        /// Recursively delete empty directories in the folder given
        /// </summary>
        private static void SearchDirectoryTree(DirectoryInfo root)
        {
            // Deletes the folder if it is empty; otherwise recurses into its children. A parent
            // that becomes empty only after its children are removed stays, because its check runs
            // before the recursion.
            DirectoryInfo[] subDirs = null;
            // Delete this folder if it is empty
            if (IsDirectoryEmpty(root.FullName))
            {
                root.Delete();
            }
            else
            {
                subDirs = root.GetDirectories();
            }

            // Now find all the subdirectories under this directory.
            if (subDirs != null)
            {
                // Resursive call for each subdirectory.
                foreach (DirectoryInfo dirInfo in subDirs)
                {
                    SearchDirectoryTree(dirInfo);
                }
            }
        }

        /// <summary>
        /// True when the folder holds no files and no subdirectories.
        /// </summary>
        public static bool IsDirectoryEmpty(string path)
        {
            return !Directory.EnumerateFileSystemEntries(path).Any();
        }

        /// <summary>
        /// Both arguments must be absolute paths, or the Uri constructor throws. The result is
        /// unescaped, so "%20" becomes a space, and forward slashes become the platform separator.
        /// </summary>
        public static string MakeRelative(string filePath, string referencePath)
        {
            Uri fileAbsolutePath = new Uri(filePath);
            Uri referenceAbsolutePath = new Uri(referencePath);
            return Uri.UnescapeDataString(referenceAbsolutePath.MakeRelativeUri(fileAbsolutePath).ToString()).Replace('/', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The name is unescaped before combining, so "Sub%20A\x.mcs" under C:\P becomes C:\P\Sub
        /// A\x.mcs; a rooted name replaces the folder entirely, as Path.Combine does.
        /// </summary>
        public static string MakeAbsolute(string filePath, string filename)
        {
            string unescapeRelative = Uri.UnescapeDataString(filename);
            return Uri.UnescapeDataString(Path.Combine(filePath, unescapeRelative)).Replace('/', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Dispose the output helper
        /// </summary>
        public static void Cleanup()
        {
            // Any exception from Dispose is swallowed.
            try
            {
                output?.Dispose();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Extracts common files from the input files list
        /// </summary>
        /// <param name="fileList"></param>
        public static Dictionary<String, String> ExtractCommonFiles(List<string> fileList, string commonFolder)
        {
            //remove duplicates if any from the project list and find the duplicate files
            List<string> uniqueFiles = new HashSet<string>(fileList).ToList();
            // First pass: groups the distinct paths by file name only and keeps names shared by
            // two or more paths.
            Dictionary<string, List<string>> duplicateFilePath = ExtractDuplicateFilePaths(uniqueFiles, false);

            //if any duplicate files found then copy them to a common folder
            List<string> sameNameFiles = new List<string>();
            // Holds the first path of each same-name group; these are the candidates for renaming
            // when no identical copy is found.
            List<string> duplicateNameList = new List<string>();
            foreach (var pair in duplicateFilePath)
            {
                if (pair.Value[0].Length > 0)
                {
                    duplicateNameList.Add(pair.Value[0]);
                }
                sameNameFiles.AddRange(pair.Value);
            }

            // Second pass: all same-name files are grouped by name plus content hash, so only sets
            // of two or more identical files are moved. Example: a\x.mcs and b\x.mcs identical,
            // c\x.mcs different gives one group {a, b}; c is left out.
            var results = MoveDuplicateFilesToFolder(ExtractDuplicateFilePaths(sameNameFiles, true), commonFolder);

            List<string> duplicateNameHashFileList = new List<string>(results.Keys);
            // Rename the left over files with same name but different content recursively
            RenameUniqueFiles(duplicateNameList.Where(i => !duplicateNameHashFileList.Any(e => i.Contains(e))), results);

            // The result also holds the renamed entries, because RenameUniqueFiles adds them to
            // this same dictionary.
            return results;
        }

        /// <summary>
        /// Renames each path to the name from CommonUtils.IncrementFileNameIfAlreadyExist and
        /// records old to new path in the shared map so projects get updated. A failed move or
        /// duplicate key is logged, and that file is left as it is.
        /// </summary>
        private static void RenameUniqueFiles(IEnumerable<string> results, Dictionary<string, string> duplicatePathDictionary)
        {
            output.WriteLine("");
            output.WriteLine("Identifying files with same name but different contents");
            // Count() runs the lazy filter once here, and the foreach below runs it again.
            output.WriteLine(string.Format("Number of files with same name but different contents found: {0}", results.Count()));
            output.WriteLine("");
            foreach (var entry in results)
            {
                string renamedFile = CommonUtils.IncrementFileNameIfAlreadyExist(entry);
                try
                {
                    File.Move(entry, renamedFile);
                    output.WriteLine(string.Format("Renaming file: {0} to {1}", entry, renamedFile));
                    duplicatePathDictionary.Add(entry, renamedFile);
                }
                catch (Exception e)
                {
                    output.WriteLine("Error accessing file: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Find files with same name but different hash
        /// </summary>
        /// <param name="fileList"></param>
        private static Dictionary<String, List<String>> ExtractDuplicateFilePaths(List<string> fileList, bool checkHash)
        {
            // GroupBy keys on the comparator objects, so their Equals and GetHashCode decide the
            // grouping; groups with a single file are dropped.
            IEnumerable<IGrouping<IFileComparator, String>> query = null;
            if (checkHash)
            {
                query = fileList
                        .GroupBy(@file => new FileHashComparator() { FullName = @file })
                        .Where(fileGroup => fileGroup.Count() > 1);
            }
            else
            {
                query = fileList
                        .GroupBy(@file => (new FileNameComparator() { FullName = @file }))
                        .Where(fileGroup => fileGroup.Count() > 1);
            }

            // duplicate file names should not be allowed
            // since a common directory might be created
            // storing in a dictionary
            var nameDictionary = new Dictionary<string, int>();
            var duplicateFilePathDictionary = new Dictionary<string, List<String>>();
            foreach (var duplicateGroup in query)
            {

                List<String> pathList = new List<string>();

                foreach (var duplicate in duplicateGroup)
                {
                    pathList.Add(duplicate);
                }

                // When one name appears in several groups, as with two distinct identical pairs of
                // x.mcs in hash mode, the keys become "x.mcs", "x.mcs_2", "x.mcs_3" so none is
                // lost.
                string filename = duplicateGroup.Key.Name;

                if (nameDictionary.ContainsKey(filename))
                {
                    int count = nameDictionary[filename] + 1;
                    nameDictionary[filename] = count;
                    filename = filename + "_" + count.ToString();
                }
                else
                {
                    nameDictionary.Add(filename, 1);
                }

                if (duplicateFilePathDictionary.ContainsKey(filename))
                {
                    duplicateFilePathDictionary[filename].AddRange(pathList);
                }
                else
                {
                    duplicateFilePathDictionary.Add(filename, pathList);
                }
            }

            return duplicateFilePathDictionary;
        }

        /// <summary>
        /// Store duplicate files to Common folder
        /// </summary>
        /// <param name="duplicateFileList"></param>
        private static Dictionary<String, String> MoveDuplicateFilesToFolder(Dictionary<string, List<String>> duplicateFileList, string commonFolder)
        {
            //create the common directory
            Directory.CreateDirectory(commonFolder);

            output.WriteLine("");
            output.WriteLine(string.Format("Number of Duplicate files found: {0}", duplicateFileList.Count()));
            if (duplicateFileList.Count() > 0)
            {
                output.WriteLine("Copying Duplicate files to " + commonFolder);
            }

            //Keep a list of file names and new common folder relative path
            var newProjectReferencesDictionary = new Dictionary<String, String>();
            var removeFilePath = new List<string>();
            //move the duplicates to the common folder
            foreach (var kvPair in duplicateFileList)
            {
                // The target in Common is named after the group's first file; any "_n" suffix on
                // the dictionary key is not used.
                var filename = Path.Combine(commonFolder, Path.GetFileName(kvPair.Value[0]));
                try
                {
                    // When Common has no file of that name yet, the first file is copied there,
                    // and every file in the group is mapped to the copy and scheduled for
                    // deletion.
                    if (!File.Exists(filename))
                    {
                        File.Copy(kvPair.Value.First(), filename);
                        foreach (var file in kvPair.Value)
                        {
                            try
                            {
                                removeFilePath.Add(file);
                                newProjectReferencesDictionary.Add(file, filename);
                            }
                            catch (Exception e)
                            {
                                output.WriteLine("Error accessing file: " + e.Message);
                            }

                        }
                    }
                    else
                    {
                        // When the name already exists in Common, from an earlier group or an
                        // earlier run, each file is hash-checked against it. A match maps to it
                        // and is deleted unless it is that same common file.
                        foreach (var file in kvPair.Value)
                        {
                            if (CommonUtils.CheckHash(file, filename))
                            {
                                try
                                {
                                    var commonFilePath = CommonUtils.NormalizePath(filename);
                                    if (CommonUtils.NormalizePath(file) != commonFilePath)
                                    {
                                        removeFilePath.Add(file);
                                        newProjectReferencesDictionary.Add(file, filename);
                                    }
                                    else
                                    {
                                        newProjectReferencesDictionary.Add(file, filename);
                                    }
                                }
                                catch (Exception e)
                                {
                                    output.WriteLine("Error accessing file: " + e.Message);
                                }
                                continue;
                            }
                            else
                            {
                                // On a mismatch, the target name becomes the one from
                                // CommonUtils.IncrementFileNameIfAlreadyExist and the file is
                                // copied there if nothing exists at that name. Later files in the
                                // group are then compared against this new name.
                                filename = CommonUtils.IncrementFileNameIfAlreadyExist(filename);

                                if (!File.Exists(filename))
                                {
                                    File.Copy(file, filename);
                                }
                                else
                                {
                                    newProjectReferencesDictionary.Add(file, filename);
                                }

                                try
                                {
                                    removeFilePath.Add(file);
                                    newProjectReferencesDictionary.Add(file, filename);
                                }
                                catch (Exception e)
                                {
                                    output.WriteLine("Error accessing file: " + e.Message);
                                }
                            }
                        }
                    }

                }
                catch (Exception e)
                {

                    output.WriteLine("Error accessing file: " + e.Message);
                }
            }

            // Deletions run only after every copy in the loop above, so no source is deleted
            // before its group has been copied. A failed delete is logged while the mapping still
            // stands.
            foreach (string file in removeFilePath)
            {
                try
                {
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
                catch (Exception e)
                {
                    output.WriteLine("Error accessing file: " + e.Message);
                }
            }
            output.WriteLine("Deleted duplicate files");
            // Maps each original full path to its file in the Common folder.
            return newProjectReferencesDictionary;
        }
    }
}
