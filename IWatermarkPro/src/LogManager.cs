/*
 * Writes timestamped, category-tagged messages to one append-mode log file per instance, and hands
 * out a single lazily created instance. GetInstance builds the instance on its first call. The
 * private constructor then creates the log folder if it is missing and opens a new file named with
 * a timestamp. Callers pass a message and a numeric option to GoLogMessage, which maps the number
 * to a category label and hands both to WriteGenericLog, which formats and writes one line. Errors
 * while writing are discarded, while errors while opening the file propagate out of GetInstance.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using IWatermarkPro.Properties;

namespace IWatermarkPro
{
    public class LogManager
    {
        // Singleton class to manage logging of all messages into log file.
        public enum ReturnCodeenum { ABSOLUTE_EXESUCCESS = 1 }
        /// <summary>
        /// Shared instance handed out by GetInstance, which stays null until the first successful
        /// construction.
        /// </summary>
        static LogManager logMgrInstance;
        /// <summary>
        /// Open append writer for this instance's log file, set in InitLogManagerResources and used
        /// by every WriteGenericLog call.
        /// </summary>
        System.IO.StreamWriter logFile;

        private LogManager(){
            // The constructor is private so instances only come from GetInstance, and any
            // exception from creating the folder or opening the file escapes from here.
            InitLogManagerResources();
        }

        ~LogManager(){
            logMgrInstance = null;
        }

        public static LogManager GetInstance(){
            // Creates the instance on the first call; if the constructor throws, the field stays
            // null and the next call tries again.
            if (logMgrInstance == null){
                logMgrInstance = new LogManager();
            }
            return logMgrInstance;
        }

        void WriteInstalledSoftwareInformation()
        {
        }

        void WriteInstalledSoftwareInformationEx()
        {
            DataTable Fields = new DataTable();
            Fields.Columns.Add(new DataColumn("Name", typeof(string)));
            Fields.Columns.Add(new DataColumn("InstallLocation", typeof(string)));
            Fields.Columns.Add(new DataColumn("Instal Date", typeof(string)));
            Fields.Columns.Add(new DataColumn("InstallState", typeof(string)));
            Fields.Columns.Add(new DataColumn("Vendor", typeof(string)));
            Fields.Columns.Add(new DataColumn("Version", typeof(string)));
            Fields.Columns.Add(new DataColumn("PackageName", typeof(string)));
            Fields.Columns.Add(new DataColumn("InstallSource", typeof(string)));
            Fields.Columns.Add(new DataColumn("Language", typeof(string)));
            Fields.Columns.Add(new DataColumn("LocalPackage", typeof(string)));
            Fields.Columns.Add(new DataColumn("PackageCache", typeof(string)));
            Fields.Columns.Add(new DataColumn("PackageCode", typeof(string)));
            Fields.Columns.Add(new DataColumn("HelpTelephone", typeof(string)));
            Fields.Columns.Add(new DataColumn("AssignmentType", typeof(string)));
            Fields.Columns.Add(new DataColumn("Caption", typeof(string)));
            Fields.Columns.Add(new DataColumn("Description", typeof(string)));
            Fields.Columns.Add(new DataColumn("IdentifyingNumber", typeof(string)));
            Fields.Columns.Add(new DataColumn("ProductID", typeof(string)));
            Fields.Columns.Add(new DataColumn("RegOwner", typeof(string)));
            Fields.Columns.Add(new DataColumn("RegCompany", typeof(string)));
            Fields.Columns.Add(new DataColumn("SKUNumber", typeof(string)));
            Fields.Columns.Add(new DataColumn("Transforms", typeof(string)));
            Fields.Columns.Add(new DataColumn("URLInfoAbout", typeof(string)));
            Fields.Columns.Add(new DataColumn("URLUpdateInfo", typeof(string)));
            Fields.Columns.Add(new DataColumn("HelpLink", typeof(string)));
            Fields.Columns.Add(new DataColumn("WordCount", typeof(string)));
        }

        /// <summary>
        /// Maps logOption 1 to 11 to a category label and writes the message under it, while any
        /// other value writes nothing. For example, option 3 with message "done" writes a line
        /// ending ":IPTC: done.". Option 8 is written only when the checkBoxEditors setting is on.
        /// </summary>
        public LogManager.ReturnCodeenum GoLogMessage(string strMessage, int logOption)
        {
            ReturnCodeenum nReturnCode = ReturnCodeenum.ABSOLUTE_EXESUCCESS;
            // Any exception, including one from reading Settings, is discarded so a logging
            // failure never reaches the caller.
            try
            {
                switch (logOption)
                {
                    case 1:
                        WriteGenericLog(strMessage, "Filtering");
                        break;
                    case 2:
                        WriteGenericLog(strMessage, "Scanning");
                        break;
                    case 3:
                        WriteGenericLog(strMessage, "IPTC");
                        break;
                    case 4:
                        WriteGenericLog(strMessage, "Write File");
                        break;
                    case 5:
                        WriteGenericLog(strMessage, "Import V3 Preferences");
                        break;
                    case 6:
                        WriteGenericLog(strMessage, "Loading Preferences");
                        break;
                    case 7:
                        WriteGenericLog(strMessage, "Writing Preferences");
                        break;
                    case 8:
                        if (Settings.Default.checkBoxEditors)
                        {
                            WriteGenericLog(strMessage, "Editor");
                        }
                        break;
                    case 9:
                        WriteGenericLog(strMessage, "General");
                        break;
                    case 10:
                        WriteGenericLog(strMessage, "Watermark Layout");
                        break;
                    case 11:
                        WriteGenericLog(strMessage, "Profiling");
                        break;
                    default:
                        break;
                }

            }
            catch
            {
            }
            return nReturnCode;
        }

        LogManager.ReturnCodeenum InitLogManagerResources()
        {
            LogManager.ReturnCodeenum nReturnCode = LogManager.ReturnCodeenum.ABSOLUTE_EXESUCCESS;
            try
            {
                // Initialize logging resources.
                if (false == Directory.Exists(globalDefines.GetLogFolderFullyQualifiedPath()))
                {
                    Directory.CreateDirectory(globalDefines.GetLogFolderFullyQualifiedPath());
                }

                // The name is LogFileName followed by an 18-digit yyyyMMddHHmmssffff timestamp and
                // ".log". Each instance therefore gets its own file unless two are opened within
                // the same ten-thousandth of a second, in which case AppendText appends to the
                // existing file.
                logFile = File.AppendText(System.IO.Path.Combine(globalDefines.GetLogFolderFullyQualifiedPath(), globalDefines.LogFileName + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")) + ".log");
                // AutoFlush pushes each line to disk as it is written, since nothing here ever
                // flushes or closes the writer.
                logFile.AutoFlush = true;
                WriteInstalledSoftwareInformation();
            }
            catch (Exception eError)
            {
                // Rethrown so construction fails rather than leaving logFile unset.
                throw (eError);
            }

            return nReturnCode;
        }

        /// <summary>
        /// Writes one line in the form "&lt;current time in general date/time
        /// format&gt;:&lt;category&gt;: &lt;message&gt;." and discards any write error, so that
        /// line is lost.
        /// </summary>
        LogManager.ReturnCodeenum WriteGenericLog(string strMessage, string logOption)
        {
            ReturnCodeenum nReturnCode = ReturnCodeenum.ABSOLUTE_EXESUCCESS;
            try
            {
                // The category is concatenated into the format string, so braces in it would be
                // read as format items, while the message goes in as argument {1} and its braces
                // are written as they are.
                logFile.WriteLine(string.Format("{0:G}:" + logOption + ": {1}.", System.DateTime.Now, strMessage));
            }
            catch
            {
            }
            return nReturnCode;
        }

        public void WriteLoadedAssemblies()
        {
        }
    }
}
