using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using WelvoTec;

namespace GarsaTia
{
    /// <summary>
    /// Runs one job flow on a file through the API, as the app's Helper.CallJobFlow does.
    /// </summary>
    public class ExecutionEngine
    {
        public static ExecutionEngine Instance { get; } = new ExecutionEngine();

        /// <summary>
        /// With more flows to follow, the request goes on carrying the result document. After the
        /// last flow the results are written into the plan's target folder as
        /// name_yyyyMMddHHmmssfff.ext, the request is marked processed and the source file is
        /// removed unless the user's "keep original file" preference is set.
        /// </summary>
        public async Task<FileRequest> RunJobFlowAction(JobFlow jobFlow, FileRequest fileRequest, bool isMultipleConfigsAvailable)
        {
            RunJobFlow runJobFlow = new RunJobFlow()
            {
                Documents = new HashSet<Document> { new Document { DocData = fileRequest.DocData, Name = Path.GetFileName(fileRequest.FileName) } },
                ActionFlow = jobFlow.ActionFlow,
                JobFlowId = jobFlow.JobFlowId
            };
            RunJobRes res = await Valbetra.Instance.JobClient.RunJobFlowAsync(runJobFlow);
            if (res.Documents == null || res.Documents.Count == 0)
                throw new Exception("Files not processed due to job flow/file compatible error");

            if (isMultipleConfigsAvailable)
            {
                Document next = res.Documents.First(doc => doc.DocData != null);
                fileRequest.DocData = next.DocData;
                fileRequest.FileName = Path.Combine(Path.GetDirectoryName(fileRequest.FileName), next.Name ?? Path.GetFileName(fileRequest.FileName));
                return fileRequest;
            }

            string folder = Path.GetDirectoryName(fileRequest.OriginalFileName);
            string target = JobConfigRepo.Instance.GetPlan(jobFlow, folder)?.TargetFolder?.FolderName;
            if (string.IsNullOrWhiteSpace(target))
                throw new Exception("The job flow plan has no target folder");
            bool keepFile = await KeepOriginalFile();

            WriteResults(res, target, Path.GetFileNameWithoutExtension(fileRequest.OriginalFileName));
            fileRequest.IsProcessed = true;
            if (!keepFile)
                File.Delete(fileRequest.OriginalFileName);
            return fileRequest;
        }

        /// <summary>
        /// Page images, then barcode texts, then document data, as Helper.CallJobFlow takes them.
        /// </summary>
        private static void WriteResults(RunJobRes res, string target, string name)
        {
            string stamp = DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
            int count = 0;
            // The first file is name_stamp.ext; any further ones get _2, _3, ... so none is overwritten.
            Func<string, string> next = ext => Path.Combine(target, name + "_" + stamp + (++count > 1 ? "_" + count : "") + "." + ext.TrimStart('.'));
            foreach (var doc in res.Documents)
            {
                if (doc.Pages != null && doc.Pages.Count > 0)
                {
                    foreach (var page in doc.Pages)
                        File.WriteAllBytes(next(page.ImageFormat.ToString()), page.Thumbnail);
                }
                else if (doc.ScanPages != null && doc.ScanPages.Count > 0)
                {
                    foreach (var scan in doc.ScanPages)
                        foreach (var barcode in scan.Barcodes)
                            File.WriteAllBytes(next("txt"), barcode.BarcodeData);
                }
                else if (doc.DocData != null)
                {
                    File.WriteAllBytes(next("pdf"), doc.DocData);
                }
            }
        }

        private static async Task<bool> KeepOriginalFile()
        {
            GetUserPrefRes prefs = await Valbetra.Instance.UserClient.GetUserPreferenceAsync();
            UserPreference keep = prefs.UserPreferences?.FirstOrDefault(pref => pref.PrefKey == "WelvoTec_KeepFile");
            return string.Equals(keep?.PreferenceData, "True", StringComparison.OrdinalIgnoreCase);
        }
    }
}
