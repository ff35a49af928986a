/*
 * Per-folder file contract: list file names, download a URI under a file name, delete old or all
 * files, and check whether a file is still downloading.
 */
using System.Collections.Generic;

namespace briviNex.Core.Interfaces
{
    public interface IFileDownloadManager
    {
        List<string> GetListOfFileNames(string folderName);
        void DownloadFile(string fileUri, string fileName, string folderName);
        void DeleteOldFiles(string folderName);
        void DeleteAllFiles(string folderName);

        bool FileIsDownloading(string fileName, string folderName);
    }
}
