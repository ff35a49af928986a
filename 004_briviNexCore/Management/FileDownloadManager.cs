/*
 * Downloads files into named subfolders of the app data directory and opens an already stored copy
 * instead when one exists. It also prunes stored files by the date prefix written into each saved
 * name. Keys of the form "folder/file" are kept in an in-memory list while a request is running,
 * so repeat requests for the same file are ignored. Each real download attempt ends by
 * broadcasting a FileDownloadResult on "FileDownload.Complete". Saved names take the form
 * yyyy-MM-dd_name, and DeleteOldFiles parses that prefix to delete files a week old or undated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using briviNex.Core.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class FileDownloadManager : IFileDownloadManager
    {
        private IFileHelper _fileHelper;

        /// <summary>
        /// Holds "folder/file" keys; each is added when DownloadFile starts and removed on every
        /// exit path from it.
        /// </summary>
        private List<string> _currentlyDownloading = new List<string>();

        public bool FileIsDownloading(string fileName, string folderName)
        {
            return _currentlyDownloading.Contains($"{folderName}/{fileName}");
        }

        /// <summary>
        /// Attempt to open the file.
        /// </summary>
        /// <returns>
        /// Returns true if file opened.
        ///  Returns false if file isn't present.
        /// </returns>
        private bool OpenFile(string fileName, string folderName)
        {
            if (!Directory.Exists(Path.Combine(FileSystem.AppDataDirectory, folderName)))
                return false;

            var t = Directory.GetFiles(Path.Combine(FileSystem.AppDataDirectory, folderName)).ToList();
            // Matches by suffix because stored files carry a date prefix; for example, a stored
            // file named "yyyy-MM-dd_report.pdf" ends with "report.pdf".
            var foundFile = t.FirstOrDefault(x => x.EndsWith(fileName));
            if (foundFile != null)
            {
                // The platform's file opener is resolved through DependencyService only when there
                // is something to open.
                _fileHelper = DependencyService.Get<IFileHelper>();
                _fileHelper.OpenFile(foundFile);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Download file from provided URL and save as provided filename inside app's personal folder.
        /// </summary>
        public async void DownloadFile(string fileUri, string fileName, string folderName)
        {
            // Blank names and files already in progress are ignored, with no completion message.
            if (string.IsNullOrWhiteSpace(fileName) || string.IsNullOrWhiteSpace(folderName) ||
                FileIsDownloading(fileName, folderName)) return;

            string filePath = $"{folderName}/{fileName}";
            // Registered before OpenFile so that a second call made during this one is rejected.
            _currentlyDownloading.Add(filePath);

            // When a stored copy is opened, nothing is downloaded and no completion message is
            // sent.
            if (OpenFile(fileName, folderName))
            {
                _currentlyDownloading.Remove(filePath);
                return;
            }

            using (HttpClient client = new HttpClient())
            {
                var downloadResult = false;

                try
                {
                    // The given URI goes through AppSettings.OnServer before the request.
                    HttpResponseMessage response = await client.GetAsync(Helpers.AppSettings.OnServer(fileUri));
                    if (response.IsSuccessStatusCode) //Write only if success
                    {
                        // The local date prefix is what DeleteOldFiles later parses. The file is
                        // not opened after download; a later DownloadFile call finds it and opens
                        // it.
                        var timestampedFileName = $"{DateTime.Now:yyyy-MM-dd}_{fileName}";
                        var folder = Path.Combine(FileSystem.AppDataDirectory, folderName);
                        Directory.CreateDirectory(folder);
                        using (FileStream file = File.Create(Path.Combine(folder, timestampedFileName)))
                        {
                            await response.Content.CopyToAsync(file);
                        }
                    }
                    // A non-success status reports false without throwing.
                    downloadResult = response.IsSuccessStatusCode;
                }
                catch (Exception)
                {
                    downloadResult = false;
                }
                finally
                {
                    // Runs on success, failure or exception, so listeners always hear the outcome
                    // and the key is always released.
                    MessagingCenter.Send(
                        new FileDownloadResult
                        {
                            Success = downloadResult,
                            FileName = fileName
                        }, "FileDownload.Complete");
                    _currentlyDownloading.Remove(filePath);
                }
            }
        }

        /// <summary>
        /// Returns list of file names inside folderName directory
        /// </summary>
        public List<string> GetListOfFileNames(string folderName)
        {
            if (string.IsNullOrWhiteSpace(folderName) ||
                !Directory.Exists(Path.Combine(FileSystem.AppDataDirectory, folderName)))
                return new List<string>();

            // Returns bare file names, which still include the date prefix.
            return Directory
                .GetFiles(Path.Combine(FileSystem.AppDataDirectory, folderName))
                .Select(x => Path.GetFileName(x))
                .ToList();
        }

        /// <summary>
        /// Deletes files older than a week, and files without a date, within the folder
        /// </summary>
        public async void DeleteOldFiles(string folderName)
        {
            if (!Directory.Exists(Path.Combine(FileSystem.AppDataDirectory, folderName)))
                return;

            var files = Directory.GetFiles(Path.Combine(FileSystem.AppDataDirectory, folderName));
            foreach (var file in files)
            {
                // find the yyyy-mm-dd part of the file name
                var match = Regex.Match(Path.GetFileName(file), @"^.*?(?=_)").ToString();

                if (DateTime.TryParseExact(match, "yyyy-MM-dd", null, DateTimeStyles.None, out var fileDownloadDate))
                {
                    // The parsed date is at midnight while this keeps the current time. At 10:00,
                    // a file dated seven days back is midnight, which is earlier than 10:00 seven
                    // days back, so it is deleted; a file dated six days back is kept.
                    var aWeekAgo = DateTime.Now.AddDays(-7);

                    // delete files greater than one week old
                    if (fileDownloadDate < aWeekAgo)
                    {
                        File.Delete(file);
                    }
                }
                else
                {
                    // delete files we don't know the date of
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Delete all files in app folder
        /// </summary>
        public void DeleteAllFiles(string folderName)
        {
            if (!Directory.Exists(Path.Combine(FileSystem.AppDataDirectory, folderName)))
                return;

            // The recursive delete removes the folder itself as well as everything in it.
            Directory.Delete(Path.Combine(FileSystem.AppDataDirectory, folderName), true);
        }
    }

    /// <summary>
    /// Payload of the "FileDownload.Complete" message; FileName is the name as requested, without
    /// the date prefix.
    /// </summary>
    public class FileDownloadResult
    {
        public bool Success { get; set; }

        public string FileName { get; set; }
    }
}
