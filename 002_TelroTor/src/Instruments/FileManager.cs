/*
 * Wraps System.IO for the app's storage, rooted at the user's personal folder. HomeDirectory
 * builds a new Model.FileInfo for that folder on every read, and LogDirectory, LogFile and
 * CreateDirectoryAtRoot each rewrite the Name and FullName of that fresh copy, so callers never
 * share one object. CreateDirectory reports problems through MessageHelper unless silenced.
 * Logging appends timestamped lines to logs/debug.log, and WriteAttachmentFile stages text in a
 * temp folder for sending.
 */
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TelroTor.Instruments
{
    public static class FileManager
    {
        #region Static Fields
        /// <summary>
        /// GetChilds hides any entry whose name contains one of these strings, ignoring case, so
        /// this is a substring match: a file called 'override-notes' is hidden too.
        /// </summary>
        private static string[] reservedFiles = new[] { Repository.dbName, "override" };
        #endregion

        #region Public Methods
        /// <summary>
        /// Lists immediate subdirectories first, then files, each with Parent set to the given
        /// directory; it does not recurse.
        /// </summary>
        public static List<Model.FileInfo> GetChilds(Model.FileInfo fileInfo)
        {
            var returnValue = new List<Model.FileInfo>();

            foreach (var directory in System.IO.Directory.GetDirectories(fileInfo.FullName))
            {
                var fileInfoItem = new Model.FileInfo();
                fileInfoItem.Name = new System.IO.DirectoryInfo(directory).Name;
                fileInfoItem.FullName = directory;
                fileInfoItem.IsDirectory = true;
                fileInfoItem.Parent = fileInfo;
                returnValue.Add(fileInfoItem);
            }

            foreach (var file in System.IO.Directory.GetFiles(fileInfo.FullName))
            {
                var fileInfoItem = new Model.FileInfo();
                fileInfoItem.Name = System.IO.Path.GetFileName(file);
                fileInfoItem.FullName = file;
                fileInfoItem.IsDirectory = false;
                fileInfoItem.Parent = fileInfo;
                returnValue.Add(fileInfoItem);
            }

            return returnValue.Where(a => !reservedFiles.Any(b => a.Name.Contains(b, StringComparison.OrdinalIgnoreCase))).ToList();
        }
        #endregion

        #region Public Static Properties
        public static Model.FileInfo HomeDirectory
        {
            get
            {
                return new Model.FileInfo()
                {
                    Name = "Documents",
                    Parent = null,
                    FullName = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    IsDirectory = true
                };
            }
        }

        public static Model.FileInfo LogDirectory
        {
            get
            {
                var returnValue = FileManager.HomeDirectory;
                returnValue.Name = "logs";
                returnValue.FullName = System.IO.Path.Combine(returnValue.FullName, "logs");
                // Every read of this property creates the folder if it is missing; in silent mode
                // an existing folder just yields false, and that result is ignored.
                CreateDirectory(returnValue, true);
                return returnValue;
            }
        }

        public static Model.FileInfo LogFile
        {
            get
            {
                var returnValue = LogDirectory;
                returnValue.Name = "debug.log";
                returnValue.IsDirectory = false;
                returnValue.FullName = System.IO.Path.Combine(returnValue.FullName, "debug.log");
                return returnValue;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns true only when it created the directory. An existing path gives false, with a
        /// dialog unless silent. A path with a character from GetInvalidPathChars gives false and
        /// always shows a dialog, because silent is checked only in the existing case.
        /// </summary>
        public static bool CreateDirectory(Model.FileInfo fileInfo, bool silent = false)
        {
            if (System.IO.Directory.Exists(fileInfo.FullName))
            {
                if (silent)
                {
                    return false;
                }

                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.directoryAlreadyExists), true);
                return false;
            }

            char[] MyInvalidPathChars = System.IO.Path.GetInvalidPathChars();
            if (fileInfo.FullName.ToCharArray().Any(a => MyInvalidPathChars.Any(b => b == a)))
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.invalidDirectoryName), true);
                return false;
            }

            System.IO.Directory.CreateDirectory(fileInfo.FullName);
            return true;
        }

        /// <summary>
        /// The returned object describes home/name whether or not the directory was just created,
        /// since CreateDirectory's result is not checked.
        /// </summary>
        public static Model.FileInfo CreateDirectoryAtRoot(string name, bool silent = false)
        {
            var directory = FileManager.HomeDirectory;
            directory.Name = name;
            directory.FullName = System.IO.Path.Combine(directory.FullName, name);
            CreateDirectory(directory, silent);
            return directory;
        }

        public static bool FileExists(Model.FileInfo fileInfo)
        {
            if (fileInfo.IsDirectory)
            {
                return System.IO.Directory.Exists(fileInfo.FullName);
            }
            else
            {
                return System.IO.File.Exists(fileInfo.FullName);
            }
        }

        /// <summary>
        /// Missing paths are ignored; Directory.Delete is called without the recursive flag, so it
        /// throws for a directory that still has contents.
        /// </summary>
        public static void DeleteFile(Model.FileInfo fileInfo)
        {
            if (fileInfo.IsDirectory && System.IO.Directory.Exists(fileInfo.FullName))
            {
                System.IO.Directory.Delete(fileInfo.FullName);
            }
            else
            {
                if (System.IO.File.Exists(fileInfo.FullName))
                    System.IO.File.Delete(fileInfo.FullName);
            }
        }

        public static void WriteToTextFile(Model.FileInfo fileInfo, string content)
        {
            System.IO.File.WriteAllText(fileInfo.FullName, content);
        }

        /// <summary>
        /// Returns null rather than throwing for a missing file, so GetLogMessage gives null before
        /// anything has been logged.
        /// </summary>
        public static string ReadTextFile(Model.FileInfo fileInfo)
        {
            if (System.IO.File.Exists(fileInfo.FullName))
            {
                return System.IO.File.ReadAllText(fileInfo.FullName);
            }

            return null;
        }

        /// <summary>
        /// Returns the full path of temp/fileName under the home folder after replacing any earlier
        /// file of that name with content.
        /// </summary>
        public static string WriteAttachmentFile(string content, string fileName = "attachment.csv")
        {
            var directory = FileManager.CreateDirectoryAtRoot("temp", true);
            directory.IsDirectory = false;
            directory.Name = fileName;
            directory.FullName = System.IO.Path.Combine(directory.FullName, fileName);
            FileManager.DeleteFile(directory);
            FileManager.WriteToTextFile(directory, content);
            return directory.FullName;
        }

        public static void LogMessage(string message)
        {
            // Reading LogFile also creates the logs folder if needed, and AppendText creates
            // debug.log on first use. Each line is day/month/year and 24-hour time, then ' : ',
            // the message and a trailing space.
            using (var writer = System.IO.File.AppendText(LogFile.FullName))
            {
                writer.WriteLine(string.Format("{0} : {1} ", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), message));
            }
        }

        public static string GetLogMessage()
        {
            return ReadTextFile(LogFile);
        }
        #endregion
    }
}
