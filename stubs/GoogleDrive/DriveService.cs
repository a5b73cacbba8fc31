// Stand-in for Google.Apis.Drive.v3 (DriveService, FilesResource and its List/Get/Delete requests,
// Data.File, Data.FileList), which is not served here. Only the members the program's files use.
// "Drive" is a local folder: GDRIVE_STUB_DIR, else "GoogleDrive" in the working folder. A file's id
// is its name in that folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Google.Apis.Download;
using Google.Apis.Services;

namespace Google.Apis.Drive.v3
{
    public class DriveService
    {
        public static class Scope
        {
            public const string Drive = "https://www.googleapis.com/auth/drive";
            public const string DriveFile = "https://www.googleapis.com/auth/drive.file";
        }

        /// <summary>
        /// The initializer is ignored: no credentials or network are used, unlike the real service,
        /// which sends each request to Drive.
        /// </summary>
        public DriveService(BaseClientService.Initializer initializer)
        {
            string dir = Environment.GetEnvironmentVariable("GDRIVE_STUB_DIR");
            Files = new FilesResource(Path.GetFullPath(string.IsNullOrEmpty(dir) ? "GoogleDrive" : dir));
        }

        public FilesResource Files { get; }
    }

    public class FilesResource
    {
        private readonly string folder;

        internal FilesResource(string folder) { this.folder = folder; }

        internal string PathOf(string fileId)
        {
            // Get and Delete throw here at once for an empty id or one with a path part, where the
            // real client builds the request and the server answers 404 on execution.
            if (string.IsNullOrEmpty(fileId) || fileId != Path.GetFileName(fileId))
                throw new ArgumentException("File not found: " + fileId, "fileId");
            return Path.Combine(folder, fileId);
        }

        public ListRequest List() { return new ListRequest(folder); }
        public GetRequest Get(string fileId) { return new GetRequest(PathOf(fileId)); }
        public DeleteRequest Delete(string fileId) { return new DeleteRequest(PathOf(fileId)); }

        public class ListRequest
        {
            private readonly string folder;
            internal ListRequest(string folder) { this.folder = folder; }

            /// <summary>Only name conditions are understood: name contains 'x', name = 'x' (joined by and).</summary>
            public string Q { get; set; }
            public string Fields { get; set; }
            public string PageToken { get; set; }

            public Data.FileList Execute()
            {
                IEnumerable<string> names = Directory.Exists(folder)
                    ? Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal)
                    : Enumerable.Empty<string>();
                if (!string.IsNullOrWhiteSpace(Q))
                {
                    var conds = Regex.Matches(Q, @"name\s*(contains|=)\s*'((?:[^'\\]|\\.)*)'");
                    if (conds.Count == 0) throw new ArgumentException("Invalid query: " + Q);
                    foreach (Match m in conds)
                    {
                        string v = Regex.Unescape(m.Groups[2].Value), op = m.Groups[1].Value;
                        names = names.Where(n => op == "=" ? n == v : n.IndexOf(v, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
                    }
                }
                // Fields and PageToken are ignored, every match comes back in one page with no
                // next-page token, and MimeType is always application/octet-stream rather than the
                // file's real type.
                return new Data.FileList
                {
                    Files = names.Select(n => new Data.File { Id = n, Name = n, MimeType = "application/octet-stream" }).ToList()
                };
            }
        }

        public class GetRequest
        {
            private readonly string path;
            internal GetRequest(string path) { this.path = path; }

            public MediaDownloader MediaDownloader { get; } = new MediaDownloader();

            /// <summary>Copies the file into the stream and reports and returns Completed, or Failed with the error.</summary>
            public IDownloadProgress Download(Stream stream)
            {
                try
                {
                    long n;
                    using (var f = System.IO.File.OpenRead(path)) { f.CopyTo(stream); n = f.Length; }
                    return MediaDownloader.Report(DownloadStatus.Completed, n, null);
                }
                catch (Exception ex)
                {
                    return MediaDownloader.Report(DownloadStatus.Failed, 0, ex);
                }
            }
        }

        public class DeleteRequest
        {
            private readonly string path;
            internal DeleteRequest(string path) { this.path = path; }

            public void Execute()
            {
                if (!System.IO.File.Exists(path)) throw new FileNotFoundException("File not found.", path);
                System.IO.File.Delete(path);
            }
        }
    }

    public class MediaDownloader
    {
        public event Action<IDownloadProgress> ProgressChanged;

        internal IDownloadProgress Report(DownloadStatus status, long bytes, Exception ex)
        {
            var progress = new Progress { Status = status, BytesDownloaded = bytes, Exception = ex };
            ProgressChanged?.Invoke(progress);
            return progress;
        }

        private class Progress : IDownloadProgress
        {
            public DownloadStatus Status { get; set; }
            public long BytesDownloaded { get; set; }
            public Exception Exception { get; set; }
        }
    }
}

namespace Google.Apis.Drive.v3.Data
{
    public class File
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string MimeType { get; set; }
    }

    public class FileList
    {
        public IList<File> Files { get; set; }
    }
}
