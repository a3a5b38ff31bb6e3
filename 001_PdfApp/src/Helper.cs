/*
 * Dispatches each queued file to a remote document operation chosen by its action string, writes
 * the results to disk and maps them back onto the file rows shown in the client. RunAction and
 * RunDirectAction read the source bytes and pick one of the Call* methods. Each of those builds a
 * request from the matching settings object on WorkingSet.Instance and sends it through a service
 * client. It then refreshes the subscription usage label, copies the result into the drag-and-drop
 * folder through SaveFile and writes the output file. The class also reads and writes the client
 * settings JSON, runs a version check on a background task and batches user preference uploads
 * behind a five-second timer. All of its members are static, so the preference queue and timer are
 * shared by every caller.
 */
using WelvoTec;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using System.Security.Permissions;
using AutoUpdaterDotNET;
using System.Security.Principal;
using log4net;
using Newtonsoft.Json;
using PdfApp.Model;
using Telerik.WinControls;
using System.Threading.Tasks;
using Valbetra.Common.AiLogging;

namespace PdfApp
{
    public class Helper
    {
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Preference keys changed since the last upload. SaveUserPref adds to it and
        /// PrefTimer_Tick empties it, both under a lock on the set itself. Because it is a set, a
        /// key changed several times before a flush is uploaded once.
        /// </summary>
        private static HashSet<string> KeySet = new HashSet<string>();

        /// <summary>
        /// A WinForms timer, whose Tick is raised through the message loop of the thread that owns
        /// it. It is restarted on every SaveUserPref call, so it fires only after five seconds
        /// without a new preference change.
        /// </summary>
        private static System.Windows.Forms.Timer PrefTimer = new System.Windows.Forms.Timer();

        #region Valbetra setings
        /// <summary>
        /// Returns the settings saved by SaveValbetraSettings, or a fresh default object when the
        /// file does not exist yet.
        /// </summary>
        public static ValbetraSettings GetValbetraSettings()
        {
            string tempFolder = Path.GetTempPath();
            // Path.GetTempPath ends with a backslash, so plain concatenation gives a valid path
            // under the user's temp folder.
            string fullFilePath = tempFolder + @"ValbeTra\clientsettings.json";

            if (File.Exists(fullFilePath))
            {
                string jsonResult = File.ReadAllText(fullFilePath);
                // Can return null, for example when the file holds JSON null. CheckNewVersion
                // then starts from empty settings.
                return JsonConvert.DeserializeObject<ValbetraSettings>(jsonResult);
            }
            else
                return new ValbetraSettings();
        }

        /// <summary>
        /// Fills AppPath with the folder of the running assembly and ApiUri from the ValbetraApiUrl
        /// app setting when it is blank. It then writes the same JSON to two files.
        /// </summary>
        internal static void SaveValbetraSettings(ValbetraSettings clientConfig)
        {
            clientConfig.AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (string.IsNullOrWhiteSpace(clientConfig.ApiUri))
                clientConfig.ApiUri = System.Configuration.ConfigurationManager.AppSettings["ValbetraApiUrl"].ToString();


            string tempFolder = Path.GetTempPath();
            string fullFilePath = tempFolder + @"ValbeTra\clientsettings.json";
            // Keeps the path up to and including the first backslash. A local app data path
            // starting with "C:\" gives "C:\", so the second copy goes to "C:\Temp\ValbeTra". If the
            // path has no backslash, IndexOf gives -1 and the prefix is empty, which makes the
            // second path relative.
            string driveRoot = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).Substring(0, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).IndexOf("\\") + 1);
            string impersonateFilePath = driveRoot + @"Temp\ValbeTra\clientsettings.json";

            // File.WriteAllText does not create folders, so the ValbeTra folder is created first.
            // On later calls it already exists and this step is skipped.
            if (!System.IO.Directory.Exists(tempFolder + @"ValbeTra"))
            {
                System.IO.Directory.CreateDirectory(tempFolder + @"ValbeTra");
            }
            File.WriteAllText(fullFilePath, JsonConvert.SerializeObject(clientConfig));

            // The drive-root folder from the comment above gets the same treatment before the
            // second write.
            if (!System.IO.Directory.Exists(driveRoot + Path.Combine("Temp", "ValbeTra")))
            {
                System.IO.Directory.CreateDirectory(driveRoot + Path.Combine("Temp", "ValbeTra"));
            }
            // The second copy sits at a fixed drive-root path, separate from the user's temp
            // folder. GetValbetraSettings reads only the first copy.
            File.WriteAllText(impersonateFilePath, JsonConvert.SerializeObject(clientConfig));

            _logger.Debug("Helper> SaveValbetraSettings");
        }

        #endregion

        /// <summary>
        /// Runs the file's action and returns the resulting rows. Single-document actions update
        /// ddFile in place and return it in a one-item list. Multi-document actions (image, split,
        /// readbarcode, thumbnail, splitbybarcode, jobflow) return one new PdfFile per result,
        /// built from ddFile's fields. Errors are logged to both loggers and rethrown to the
        /// caller.
        /// </summary>
        public static async Task<List<PdfFile>> RunAction(PdfFile ddFile)
        {
            _logger.Debug("Helper> RunAction");
            Stopwatch sp = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                // The whole source file is read into memory before the request, so the path in
                // ddFile.FullPath must exist at this point.
                byte[] docData = File.ReadAllBytes(ddFile.FullPath);
                Document doc = null;
                HashSet<Document> docs = null;
                // The comparison is on the lowercased action, so "Optimize" and "OPTIMIZE" both
                // match. A null Action, or one with no case here, leaves doc and docs null and
                // ends in the exception below. Note that "convertfrompdf" is served by
                // CallOcrDocument.
                switch (ddFile.Action?.ToLower())
                {
                    case "optimize":
                        doc = await CallOptimize(ddFile, docData);
                        break;
                    case "converttopdf":
                        doc = await CallConvertToPdf(ddFile, docData);
                        break;
                    case "pdfa":
                        doc = await CallPdfA(ddFile, docData);
                        break;
                    case "convertfrompdf":
                        doc = await CallOcrDocument(ddFile, docData);
                        break;
                    case "extract":
                        doc = await CallExtractDocument(ddFile, docData);
                        break;
                    case "image":
                        docs = await CallCreateImage(ddFile, docData);
                        break;
                    case "stamp":
                        doc = await CallStamp(ddFile, docData);
                        break;
                    case "split":
                        docs = await CallSplit(ddFile, docData);
                        break;
                    case "readbarcode":
                        docs = await CallBarcode(ddFile, docData);
                        break;
                    case "thumbnail":
                        docs = await CallCreateThumbnailImage(ddFile, docData);
                        break;
                    case "splitbybarcode":
                        docs = await CallSplitByBarcode(ddFile, docData);
                        break;
                    case "jobflow":
                        docs = await CallJobFlow(ddFile, docData);
                        break;
                    case "swissqrcode":
                        doc = await CallSwissQRBill(ddFile, docData);
                        break;
                }

                // Each single-result Call* method either returns a Document or throws, so reaching
                // this branch means the request returned a result.
                if (doc != null)
                {
                    if (!string.IsNullOrEmpty(doc.Name))
                        ddFile.Name = doc.Name;
                    // A result without bytes leaves the row at "Uploaded" rather than "Finished",
                    // with size and page count unchanged.
                    if (doc.DocData != null)
                    {
                        ddFile.Status = "Finished";
                        ddFile.Size = doc.DocData.Length;
                        ddFile.UploadPercent = 100;
                        // The page count comes from the server's metadata. Value is read without a
                        // HasValue check.
                        ddFile.PageNr = (int)doc.DocMetadata.PageCount.Value;
                        // The row now points at the written output file instead of the source, so
                        // later opens and actions use the result.
                        ddFile.FullPath = doc.FileName;
                    }
                    else
                    {
                        ddFile.Status = "Uploaded";
                    }
                    return new List<PdfFile> { ddFile };
                }
                else if (docs != null)
                {
                    List<PdfFile> doclist = new List<PdfFile>();
                    // Results are visited in the set's enumeration order. That order decides which
                    // result without an id takes over ddFile's DocumentId.
                    foreach (var resultDoc in docs)
                    {
                        PdfFile file = new PdfFile
                        {
                            Action = ddFile.Action,
                            // Results without an id of their own: the first takes the run's row, the
                            // others are new rows.
                            DocumentId = resultDoc.DocumentId != null ? Guid.Parse(resultDoc.DocumentId) : doclist.Count == 0 ? ddFile.DocumentId : Guid.NewGuid(),
                            FullPath = ddFile.FullPath,
                            InnerFiles = ddFile.InnerFiles,
                            JobId = ddFile.JobId,
                            Name = ddFile.Name,
                            PageNr = ddFile.PageNr,
                            Parent = ddFile.Parent,
                            ReferedFile = string.Equals(ddFile.Action, "Image", StringComparison.OrdinalIgnoreCase) ? ddFile : ddFile.ReferedFile,
                            Size = ddFile.Size,
                            Status = ddFile.Status,
                            UploadPercent = ddFile.UploadPercent,
                        };
                        // A result with bytes gets its own size, path and name. Without bytes it
                        // keeps the copied source values and is marked "Uploaded". For example, a
                        // split into three parts of 10, 20 and 30 KB gives three Finished rows
                        // with those sizes.
                        if (resultDoc.DocData != null)
                        {
                            file.Status = "Finished";
                            file.Size = resultDoc.DocData.Length;
                            file.UploadPercent = 100;
                            file.FullPath = resultDoc.FileName;
                            file.Name = resultDoc.Name;
                        }
                        else
                        {
                            file.Status = "Uploaded";
                        }
                        doclist.Add(file);
                    }
                    return doclist;
                }
                else
                {
                    // Only reached when the action matched no case, because every Call* method
                    // returns a value or throws.
                    throw new Exception("Process halted with unexpected error");
                }
            }
            catch (ValbetraApiException<ValbetraException> pdfe)
            {
                _logger.Error("Helper> RunAction exception " + pdfe.Message);
                // The log goes to the trace of the main form held by WorkingSet, so that form must
                // already exist when a run fails.
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec Helper> RunAction exception  " + pdfe.Message);
                throw pdfe;
            }
            catch (Exception e)
            {
                _logger.Error("Helper> RunAction exception " + e.Message);
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec Helper> RunAction exception  " + e.Message);
                throw e;
            }
            finally
            {
                sp.Stop();
            }
        }

        /// <summary>
        /// Runs the action with sync set to true. Outputs are written next to the source file,
        /// nothing is opened, and the subscription label is not touched. Unlike RunAction, OCR is
        /// chosen by "ocr", and fewer actions are supported. Failures are only logged, and the
        /// method returns null instead of throwing. The row keeps its source FullPath.
        /// </summary>
        public static async Task<PdfFile> RunDirectAction(PdfFile ddFile)
        {
            _logger.Debug("Helper> RunDirectAction");
            Stopwatch sp = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                byte[] docData = File.ReadAllBytes(ddFile.FullPath);
                Document doc = null;
                HashSet<Document> docs = null;
                switch (ddFile.Action?.ToLower())
                {
                    case "optimize":
                        doc = await CallOptimize(ddFile, docData, false, true);
                        break;
                    case "converttopdf":
                        doc = await CallConvertToPdf(ddFile, docData, false, true);
                        break;
                    case "pdfa":
                        doc = await CallPdfA(ddFile, docData, false, true);
                        break;
                    case "ocr":
                        doc = await CallOcrDocument(ddFile, docData, false, true);
                        break;
                    case "extract":
                        doc = await CallExtractDocument(ddFile, docData, false, true);
                        break;
                    case "image":
                        docs = await CallCreateImage(ddFile, docData, false, true);
                        break;
                    case "stamp":
                        doc = await CallStamp(ddFile, docData, false, true);
                        break;
                    case "split":
                        docs = await CallSplit(ddFile, docData, false, true);
                        break;
                    case "readbarcode":
                        docs = await CallBarcode(ddFile, docData, false, true);
                        break;
                }

                if (doc != null)
                {
                    if (!string.IsNullOrEmpty(doc.Name))
                        ddFile.Name = doc.Name;
                    if (doc.DocData != null)
                    {
                        ddFile.Status = "Finished";
                        ddFile.Size = doc.DocData.Length;
                        ddFile.UploadPercent = 100;
                        ddFile.PageNr = (int)doc.DocMetadata.PageCount.Value;
                    }
                    else
                    {
                        ddFile.Status = "Uploaded";
                    }
                    return ddFile;
                }
                else if (docs != null)
                {
                    // For multi-document results the row sums the sizes of all results. For
                    // example, three split parts of 10, 20 and 30 KB give a Size of 60 KB on the
                    // one row.
                    if (docs.Any(o => o.DocData != null))
                    {
                        ddFile.Status = "Finished";
                        ddFile.Size = docs.Sum(o => o.DocData.Length);
                        ddFile.UploadPercent = 100;
                    }
                    else
                    {
                        ddFile.Status = "Uploaded";
                    }
                    return ddFile;
                }
            }
            catch (ValbetraApiException<ValbetraException> pdfe)
            {
                // Logs the error message carried in the API exception's Result, not the
                // exception's own message.
                _logger.Error("Helper > RunDirectAction " + pdfe.Result.ErrorMessage);
            }
            catch (Exception e)
            {
                _logger.Error("Helper > RunDirectAction " + e.Message);
            }
            finally
            {
                sp.Stop();
            }

            // Returned after any caught failure, or when the action matched none of the cases.
            return null;
        }

        internal static void CheckNewVersion()
        {        
            Task.Run(() =>
            {
                ValbetraSettings settings = GetValbetraSettings() ?? new ValbetraSettings();
                string cur_version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                var init = false;

                if (settings == null || string.IsNullOrEmpty(settings.ValbetraVersion))
                {
                    init = true;
                }
                else 
                {
                    // Equals is an ordinal, case-sensitive comparison of the full four-part
                    // version string.
                    if (!settings.ValbetraVersion.Equals(cur_version))
                    {
                        init = true;
                    }
                }

                if (init)
                {
                    _logger.Debug(string.Format("Helper > CheckNewVersion {0}", init));
                    ExecNewVersionCommands();
                    settings.ValbetraVersion = cur_version;
                    Helper.SaveValbetraSettings(settings);
                }
            });  
        }

        private static void ExecNewVersionCommands()
        {
            string app_path = Path.GetDirectoryName(Application.ExecutablePath);
            string param_ctx_menu = "-SetContextMenu \"" + app_path + "\"";
        }

        /// <summary>
        /// Blocks the calling thread until the preference request completes and returns its result.
        /// </summary>
        public static WelvoTec.GetUserPrefRes GetUserPref()
        {
            return WelvoTec.Valbetra.Instance.UserClient.GetUserPreferenceAsync().GetAwaiter().GetResult();
        }



        #region Actions
        /// <summary>
        /// Sends the file for optimization and writes the result. The other single-document Call*
        /// methods follow the same steps. openDoc opens the written file afterwards. sync writes it
        /// next to the source instead of the temp folder and opens it on the calling thread. The
        /// subscription label is updated only when both flags are false. A missing result document
        /// throws.
        /// </summary>
        private static async Task<Document> CallOptimize(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallOptimize");
            // Optimize is the only request here that sends the row's DocumentId. The action
            // settings object from WorkingSet is passed as it is.
            Optimize req = new Optimize()
            {
                Document = new WelvoTec.Document()
                {
                    DocumentId = ddFile.DocumentId.ToString(),
                    DocData = docData,
                    Name = ddFile.Name,
                },
                OptimizeAction = WorkingSet.Instance.OptimizeAction
            };
            var res = await new OptimizeClient(WorkingSet.Instance.client).OptimizeAsync(req);

            // The usage label shows current against total cost, for example "12/100".
            if (!openDoc && !sync && res != null 
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            if (res.Document != null)
            {
                _logger.Debug(string.Format("Helper > CallOptimize > Success, openDoc > {0} {1} {2}", openDoc, res.Document.DocumentId, res.Document.Name));

                // The copy in the drag-and-drop folder is named after the server's id and name and
                // is written before the output file.
                SaveFile(res.Document.DocumentId + "_" + res.Document.Name, res.Document.DocData);
                // With sync the output lands in the source file's folder, otherwise in
                // WorkingSet's temp folder. For "Report.pdf" the output becomes "Report_" plus the
                // 17-digit timestamp plus ".pdf".
                string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                string fn = svPath + "\\" + Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + GetFileNumber() + ".pdf";

                File.WriteAllBytes(fn, res.Document.DocData);
                // FileName is set on the returned document so RunAction can point the row at the
                // written file.
                res.Document.FileName = fn;
                if (openDoc)
                    OpenAnyDoc(fn,sync);
            }
            else
            {
                throw new Exception("Files not optimized due to unexpected error");
            }
            return res.Document;
        }

        /// <summary>
        /// Reads every row's file, sends all of them in one merge request and writes the merged
        /// result as "Merged_" plus a timestamp in the temp folder. It does not update the
        /// subscription label. It throws when no document comes back.
        /// </summary>
        public static async Task<Document> CallMerge(List<PdfFile> ddFiles, bool openDoc = false)
        {
            _logger.Debug("Helper > CallMerge");
            HashSet<Document> docs = new HashSet<Document>();
            // Each row becomes a new Document object, read from its FullPath at this point. A
            // missing file throws before anything is sent.
            ddFiles.ForEach(a =>
            {
                docs.Add(new WelvoTec.Document()
                {
                    DocumentId = a.DocumentId.ToString(),
                    DocData = File.ReadAllBytes(a.FullPath),
                    Name = a.Name
                });
            });

            Merge mergReq = new Merge()
            {
                Documents = docs
            };

            var res = await new MergeClient(WorkingSet.Instance.client).MergeAsync(mergReq);
            if (res.Document != null)
            {
                SaveFile(res.Document.DocumentId + "_" + res.Document.Name, res.Document.DocData);
                string fn = WorkingSet.Instance.TempFolder + "\\Merged_" + GetFileNumber()  + ".pdf";
                File.WriteAllBytes(fn, res.Document.DocData);
                res.Document.FileName = fn;
                _logger.Debug("Helper > CallMerge Done > " + fn);
                AiLogger.LogInfo(WorkingSet.Instance.MainForm?.LogTrace, "WelvoTec CallMerge " + fn);
                if (openDoc)
                    OpenAnyDoc(fn);
            }
            else
            {
                throw new Exception("Merging failed due to unexpected error");
            }
            return res.Document;
        }

        /// <summary>
        /// Converts the file to PDF. Besides the bytes and name, it also sends the source path as
        /// FileName. Both the result document and its bytes must be present, otherwise it throws.
        /// The output always gets a .pdf extension, whatever the result's name.
        /// </summary>
        private static async Task<Document> CallConvertToPdf(PdfFile doc, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallConvertToPdf");
            ConvertToPdf req = new ConvertToPdf()
            {
                Document = new WelvoTec.Document()
                {
                    DocData = docData,
                    Name = doc.Name,
                    FileName = doc.FullPath,
                },
                ConvertToPdfAction = WorkingSet.Instance.ConvertToPdfAction
            };
            var res = await new ConvertClient(WorkingSet.Instance.client).ConvertToPdfAsync(req);

            if (!openDoc && !sync && res != null
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            if (res.Document != null && res.Document.DocData != null)
            {
                SaveFile(res.Document.DocumentId + "_" + res.Document.Name, res.Document.DocData);
                string svPath = sync ? new FileInfo(doc.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                string fn = svPath + "\\" + Path.GetFileNameWithoutExtension(doc.Name) + "_" + GetFileNumber() + ".pdf";
                res.Document.FileName = fn;
                File.WriteAllBytes(fn, res.Document.DocData);
                _logger.Debug("Helper > CallConvertToPdf Done > " + fn);
                if (!openDoc)
                    AiLogger.LogInfo(WorkingSet.Instance.MainForm?.LogTrace, "WelvoTec CallConvertToPdf " + fn);
                if (openDoc)
                    OpenAnyDoc(fn, sync);
            }
            else
            {
                throw new Exception("Convertion failed due to unexpected error");
            }
            return res.Document;
        }

        /// <summary>
        /// Sends the file for PDF/A creation using WorkingSet's PdfAAction and writes the result as
        /// a timestamped .pdf. It follows the same flags and paths as CallOptimize.
        /// </summary>
        private static async Task<Document> CallPdfA(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallPdfA");
            CreatePdfA req = new CreatePdfA()
            {
                Document = new WelvoTec.Document()
                {
                    DocData = docData,
                    Name = ddFile.Name
                },
                PdfAAction = WorkingSet.Instance.PdfAAction
            };
            var res = await new PdfAClient(WorkingSet.Instance.client).PdfAAsync(req);

            if (!openDoc && !sync && res != null
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            if (res.Document != null)
            {
                SaveFile(res.Document.DocumentId + "_" + res.Document.Name, res.Document.DocData);
                string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                string fn = svPath + "\\" + Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + GetFileNumber() + ".pdf";
                File.WriteAllBytes(fn, res.Document.DocData);
                res.Document.FileName = fn;
                _logger.Debug("Helper > CallPdfA Done > " + fn);
                if (!openDoc)
                    AiLogger.LogInfo(WorkingSet.Instance.MainForm?.LogTrace, "WelvoTec CallPdfA " + fn);
                if (openDoc)
                    OpenAnyDoc(res.Document.FileName, sync);
            }
            else
            {
                throw new Exception("Process failed due to unexpected error");
            }
            return res.Document;
        }

        /// <summary>
        /// Converts from PDF with OCR. It needs both a result document and its bytes, otherwise it
        /// throws.
        /// </summary>
        private static async Task<Document> CallOcrDocument(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallOcrDocument");
            ConvertFromPdf req = new ConvertFromPdf()
            {
                Document = new WelvoTec.Document()
                {
                    DocData = docData,
                    Name = ddFile.Name
                },
                ConvertFromPdfAction = WorkingSet.Instance.ConvertFromPdfAction,
            };
            // req holds the same settings object as WorkingSet.Instance.ConvertFromPdfAction, so
            // this quality setting also stays on the shared settings after the call.
            req.ConvertFromPdfAction.QualityType = ConvertFromPdfActionQualityType.Quality;
            var res = await new ConvertFromPdfClient(WorkingSet.Instance.client).ConvertFromPdfAsync(req);

            if (!openDoc && !sync && res != null
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            if (res.Document != null && res.Document.DocData != null)
            {
                SaveFile(res.Document.DocumentId + "_" + res.Document.Name, res.Document.DocData);
                string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                // The extension comes from the server's result name. For example, source
                // "Scan.pdf" and result "Scan.docx" give "Scan_" plus a timestamp plus ".docx".
                string fn = svPath + "\\" + Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + GetFileNumber() + Path.GetExtension(res.Document.Name);
                File.WriteAllBytes(fn, res.Document.DocData);
                res.Document.FileName = fn;
                _logger.Debug("Helper > CallOcrDocument Done > " + fn);
                if (!openDoc)
                    AiLogger.LogInfo(WorkingSet.Instance.MainForm?.LogTrace, "WelvoTec CallOcrDocument " + fn);
                if (openDoc)
                    OpenAnyDoc(fn, sync);
            }
            else
            {
                throw new Exception("OCR Processing failed due to unexpected error");
            }
            return res.Document;
        }

        /// <summary>
        /// Runs an extraction with WorkingSet's ExtractAction. Like the OCR call, it names the
        /// output with the extension of the server's result. A missing result document throws.
        /// </summary>
        private static async Task<Document> CallExtractDocument(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallExtractDocument");
            Extract req = new Extract()
            {
                Document = new WelvoTec.Document()
                {
                    DocData = docData,
                    Name = ddFile.Name
                },
                ExtractAction = WorkingSet.Instance.ExtractAction
            };
            var res = await new ExtractClient(WorkingSet.Instance.client).ExtractAsync(req);

            if (!openDoc && !sync && res != null
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            if (res.Document != null)
            {
                SaveFile(res.Document.DocumentId + "_" + res.Document.Name, res.Document.DocData);
                string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                string fn = svPath + "\\" + Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + GetFileNumber() + Path.GetExtension(res.Document.Name);
                File.WriteAllBytes(fn, res.Document.DocData);
                res.Document.FileName = fn;
                _logger.Debug("Helper > CallExtractDocument Done > " + fn);
                if (!openDoc)
                    AiLogger.LogInfo(WorkingSet.Instance.MainForm?.LogTrace, "WelvoTec CallExtractDocument " + fn);
                if (openDoc)
                    OpenAnyDoc(fn, sync);
            }
            else
            {
                throw new Exception("Extracting failed due to unexpected error");
            }
            return res.Document;
        }

        /// <summary>
        /// Asks for a preview of page 1 only and writes every returned page image, named with the
        /// source name and a timestamp. It throws when no pages come back.
        /// </summary>
        public static async Task<HashSet<Document>> CallCreateThumbnailImage(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallCreateThumbnailImage");
            CreateImages req = new CreateImages()
            {
                Document = new WelvoTec.Document()
                {
                    DocData = docData,
                    Name = ddFile.Name
                },
                // A copy: the six assignments below leave the user's image settings as they are.
                ImageAction = JsonConvert.DeserializeObject<ImageAction>(JsonConvert.SerializeObject(WorkingSet.Instance.ImageAction))
            };
            // These settings fix the preview: quality 100, 1500 pixels wide, PNG at 72 dpi, first
            // page only. They apply to the copy made above.
            req.ImageAction.ImageQuality = 100;
            req.ImageAction.Compression = ImageActionCompression.JPEG2000;
            req.ImageAction.WidthPixel = 1500;
            req.ImageAction.ImageExtension = ImageActionImageExtension.Png;
            req.ImageAction.Dpi = 72;
            req.ImageAction.PageSelection = new PageSelection()
            {
                PageNrs = new HashSet<int> { 1 },
            };
            var res = await new ImageClient(WorkingSet.Instance.client).CreateImagesAsync(req);

            if (!openDoc && !sync && res != null
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            var documentList = new HashSet<Document>();

            if (res.Document?.Pages?.Count > 0)
            {
                foreach (var pg in res.Document.Pages)
                {
                    // The drag-and-drop name keeps the part of the result name after its last
                    // backslash. When there is none, LastIndexOf gives -1 and the whole name is
                    // kept. For example, "Report.pdf", page 1 and format "PNG" give
                    // "Report.pdf(1).png".
                    string fileName = string.Format("{0}({1}).{2}", res.Document.Name.Substring(res.Document.Name.LastIndexOf(@"\") + 1), pg.PageNumber, pg.ImageFormat.ToLower());
                    SaveFile(fileName, pg.Thumbnail);
                    string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                    string fn = Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + GetFileNumber() + "." + pg.ImageFormat.ToLower();
                    File.WriteAllBytes(svPath + "\\" + fn, pg.Thumbnail);
                    documentList.Add(new WelvoTec.Document
                    {
                        DocData = pg.Thumbnail,
                        DocumentId = pg.PageId,
                        FileName = svPath + "\\" + fn,
                        Name = fn
                    });
                    if (openDoc)
                        OpenAnyDoc(svPath + "\\" + fn, sync);
                }
                _logger.Debug("Helper > CallCreateThumbnailImage Done");
                if (!openDoc)
                    AiLogger.LogInfo(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec CallCreateThumbnailImage");
            }
            else
            {
                throw new Exception("Create Image failed due to unexpected error");
            }
            return documentList;
        }

        /// <summary>
        /// Creates page images with the user's own ImageAction, unchanged, and writes each returned
        /// page. It throws when no pages come back.
        /// </summary>
        private static async Task<HashSet<Document>> CallCreateImage(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallCreateImage");
            CreateImages req = new CreateImages()
            {
                Document = new WelvoTec.Document()
                {
                    DocData = docData,
                    Name = ddFile.Name
                },
                ImageAction = WorkingSet.Instance.ImageAction
            };
            var res = await new ImageClient(WorkingSet.Instance.client).CreateImagesAsync(req);

            if (!openDoc && !sync && res != null
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            var documentList = new HashSet<Document>();

            if (res.Document?.Pages?.Count > 0)
            {
                foreach (var pg in res.Document.Pages)
                {
                    string fileName = string.Format("{0}({1}).{2}", res.Document.Name.Substring(res.Document.Name.LastIndexOf(@"\") + 1), pg.PageNumber, pg.ImageFormat.ToLower());
                    SaveFile(fileName, pg.Thumbnail);
                    string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                    // Names use the page number instead of a timestamp, for example
                    // "Report_3.png". A repeat run on the same source in the same folder therefore
                    // produces the same names, and File.WriteAllBytes replaces the existing files.
                    string fn = Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + pg.PageNumber + "." + pg.ImageFormat.ToLower();
                    File.WriteAllBytes(svPath + "\\" + fn, pg.Thumbnail);
                    documentList.Add(new WelvoTec.Document
                    {
                        DocData = pg.Thumbnail,
                        DocumentId = pg.PageId,
                        FileName = svPath + "\\" + fn,
                        Name = fn
                    });
                    if (openDoc)
                        OpenAnyDoc(svPath + "\\" + fn, sync);
                }
                _logger.Debug("Helper > CallCreateImage Done");
                if (!openDoc)
                    AiLogger.LogInfo(WorkingSet.Instance.MainForm?.LogTrace, "WelvoTec CallCreateImage");
            }
            else
            {
                throw new Exception("Create Image failed due to unexpected error");
            }
            return documentList;
        }

        /// <summary>
        /// Stamps the file with WorkingSet's StampAction and writes the result as a timestamped
        /// .pdf. It follows the same flags and paths as CallOptimize.
        /// </summary>
        private static async Task<Document> CallStamp(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallStamp");
            Stamp stamp = new Stamp()
            {
                Document = new WelvoTec.Document()
                {
                    DocData = docData,
                    Name = ddFile.Name
                },
                StampAction = WorkingSet.Instance.StampAction
            };
            var res = await new StampClient(WorkingSet.Instance.client).StampAsync(stamp);

            if (!openDoc && !sync && res != null
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            if (res.Document != null)
            {
                SaveFile(res.Document.DocumentId + "_" + res.Document.Name, res.Document.DocData);
                string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                string fn = svPath + "\\" + Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + GetFileNumber() + ".pdf";
                File.WriteAllBytes(fn, res.Document.DocData);
                res.Document.FileName = fn;
                _logger.Debug("Helper > CallStamp Done > " + fn);
                if (!openDoc)
                    AiLogger.LogInfo(WorkingSet.Instance.MainForm?.LogTrace, "WelvoTec CallStamp " + fn);
                if (openDoc)
                    OpenAnyDoc(fn, sync);
            }
            else
            {
                throw new Exception("Stamping failed due to unexpected error");
            }
            return res.Document;
        }

        /// <summary>
        /// Splits the file and writes each part. The server's documents are renamed in place and
        /// returned as the result set.
        /// </summary>
        private static async Task<HashSet<Document>> CallSplit(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallSplit");
            Split split = new Split()
            {
                Document = new WelvoTec.Document()
                {
                    DocData = docData,
                    Name = ddFile.Name
                },
                SplitAction = WorkingSet.Instance.SplitAction
            };
            var res = await new SplitClient(WorkingSet.Instance.client).SplitAsync(split);

            if (!openDoc && !sync && res != null
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            if (res.Documents != null)
            {
                // Parts are numbered from 1 in the set's order. For example, "Contract.pdf" split
                // into three parts gives Contract_1.pdf, Contract_2.pdf and Contract_3.pdf, with
                // no timestamp.
                int count = 1;
                foreach (var dc in res.Documents)
                {
                    SaveFile(dc.DocumentId + "_" + dc.Name, dc.DocData);
                    string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                    string fileN = Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + count + ".pdf";
                    File.WriteAllBytes(svPath + "\\" + fileN, dc.DocData);
                    dc.FileName = svPath + "\\" + fileN;
                    dc.Name = fileN;
                    if (openDoc)
                        OpenAnyDoc(svPath + "\\" + fileN, sync);
                    count++;
                }
                _logger.Debug("Helper > CallSplit Done");
                if (!openDoc)
                    AiLogger.LogInfo(WorkingSet.Instance.MainForm?.LogTrace, "WelvoTec CallSplit");
            }
            else
            {
                throw new Exception("Spliting failed due to unexpected error");
            }
            return res.Documents;
        }

        /// <summary>
        /// Reads barcodes and writes each barcode's data to its own text file. It returns one
        /// document per barcode, and throws when none are found.
        /// </summary>
        private static async Task<HashSet<Document>> CallBarcode(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallBarcode");
            ReadBarcodes readBarcodes = new ReadBarcodes()
            {
                Document = new WelvoTec.Document()
                {
                    DocData = docData,
                    Name = ddFile.Name
                },
                ReadBarcodeAction = WorkingSet.Instance.ReadBarcodeAction
            };
            var res = await new BarcodeClient(WorkingSet.Instance.client).ReadBarcodesAsync(readBarcodes);

            if (!openDoc && !sync && res != null
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            var documentList = new HashSet<Document>();
            if (res.Barcodes?.Count > 0)
            {
                int count = 1;
                foreach (var br in res.Barcodes)
                {
                    // The drag-and-drop copy is numbered without a timestamp. For two barcodes in
                    // "Scan.pdf", the drop files are Scan_1.txt and Scan_2.txt, and the outputs
                    // are Scan_<timestamp>_1.txt and Scan_<timestamp>_2.txt.
                    string fileName = string.Format("{0}_{1}.txt", Path.GetFileNameWithoutExtension(ddFile.Name), count);
                    SaveFile(fileName, br.BarcodeData);
                    string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                    // The barcode's number keeps apart the files written within one millisecond.
                    string fn = svPath + "\\" + Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + GetFileNumber() + "_" + count + ".txt";
                    File.WriteAllBytes(fn, br.BarcodeData);
                    count++;
                    documentList.Add(new Document
                    {
                        DocData = br.BarcodeData,
                        Name = fileName,
                        FileName = fn,
                        FileExtension = ".txt"
                    });
                    if (openDoc)
                        OpenAnyDoc(fn, sync);
                }
                _logger.Debug("Helper > CallBarcode Done");
                if (!openDoc)
                    AiLogger.LogInfo(WorkingSet.Instance.MainForm?.LogTrace, "WelvoTec CallBarcode");
            }
            else
            {
                throw new Exception("Provided file is not compatible for BarCode generation");
            }
            return documentList;
        }

        /// <summary>
        /// Splits the file at barcodes and writes each part as a numbered .pdf, renaming the
        /// server's documents in place. The drag-and-drop copy keeps the server's original name,
        /// because SaveFile runs before the rename.
        /// </summary>
        private static async Task<HashSet<Document>> CallSplitByBarcode(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallSplitByBarcode");
            SplitByBarcodeReq splitByBarcodeReq = new SplitByBarcodeReq
            {
                Document = new WelvoTec.Document()
                {
                    DocData = docData,
                    Name = ddFile.Name
                },
                SplitByBarcodeAction = WorkingSet.Instance.SplitByBarcodeAction
            };
            var res = await new BarcodeClient(WorkingSet.Instance.client).SplitByBarcodeAsync(splitByBarcodeReq);

            if (!openDoc && !sync && res != null
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            if (res.SplittedDocuments != null)
            {
                int count = 1;
                foreach (var dc in res.SplittedDocuments)
                {
                    SaveFile(dc.Name, dc.DocData);
                    string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                    string fileN = Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + count + ".pdf";
                    File.WriteAllBytes(svPath + "\\" + fileN, dc.DocData);
                    dc.FileName = svPath + "\\" + fileN;
                    dc.Name = fileN;
                    if (openDoc)
                        OpenAnyDoc(svPath + "\\" + fileN, sync);
                    count++;
                }
                _logger.Debug("Helper > CallSplitByBarcode Done");
                if (!openDoc)
                    AiLogger.LogInfo(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec CallSplitByBarcode");
            }
            else
            {
                throw new Exception("Provided file is not compatible for BarCode generation");
            }
            return res.SplittedDocuments;
        }

        /// <summary>
        /// Runs the job flow configured in WorkingSet on the single source file. Each result
        /// document is handled by its content: page images become image files, scanned barcodes
        /// become text files, and plain bytes become a .pdf. A result with none of these adds
        /// nothing.
        /// </summary>
        private static async Task<HashSet<Document>> CallJobFlow(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallJobFlow");
            var documentList = new HashSet<Document>();
            documentList.Add(new Document
            {
                DocData = docData,
                Name = ddFile.Name
            });
            // Id is compared with both null and Guid.Empty, so an unset job flow fails here before
            // any request is sent.
            if (WorkingSet.Instance.JobFlowAction.Id == null || WorkingSet.Instance.JobFlowAction.Id == Guid.Empty)
            {
                throw new Exception("JobFlow does not exist");
            }
            // With ConfigureAwait(false), the code after this await need not resume on the
            // caller's context.
            var jobFlowRes = await WelvoTec.Valbetra.Instance.JobClient.GetJobFlowsAsync(WorkingSet.Instance.JobFlowAction.Id.ToString()).ConfigureAwait(false);

            if (jobFlowRes == null || jobFlowRes.Count == 0)
                throw new Exception("Please check job flow settings");

            // Only the first returned job flow is used. Its action flow and id go into the run
            // request.
            JobFlow jobFlow = jobFlowRes.FirstOrDefault();
            RunJobFlow req = new RunJobFlow()
            {
                Documents = documentList,
                ActionFlow = jobFlow.ActionFlow,
                JobFlowId = jobFlow.JobFlowId
            };
            var res = await new JobClient(WorkingSet.Instance.client).RunJobFlowAsync(req);

            // The input set is replaced by an empty one that collects the outputs. Its Count
            // numbers the output files, so the second file written gets "_1".
            documentList = new HashSet<Document>();
            if (res.Documents?.Count > 0)
            {
                foreach (var doc in res.Documents)
                {
                    if (doc.Pages != null && doc.Pages.Count > 0)
                    {
                        foreach (var pg in doc.Pages)
                        {
                            SaveFile(doc.DocumentId + "_" + pg.PageNumber, pg.Thumbnail);
                            string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                            // The result's number keeps apart the files written within one millisecond.
                            string fn = svPath + "\\" + Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + GetFileNumber() + "_" + documentList.Count + "." + pg.ImageFormat;
                            File.WriteAllBytes(fn, pg.Thumbnail);
                            // The result names the file written, which the row opens.
                            documentList.Add(new Document
                            {
                                DocData = pg.Thumbnail,
                                Name = doc.DocumentId + "_" + pg.PageNumber + "." + pg.ImageFormat,
                                FileName = fn,
                                FileExtension = pg.ImageFormat
                            });
                            // After the loop, the result document's FileName refers to its last
                            // page image.
                            doc.FileName = fn;
                            if (openDoc)
                                OpenAnyDoc(fn, sync);
                        }
                    }
                    else if (doc.ScanPages != null && doc.ScanPages.Count > 0)
                    {
                        // Barcode numbering restarts at 1 for each result document and runs across
                        // all of its scan pages.
                        int count = 1;
                        foreach (var scan in doc.ScanPages)
                        {
                            foreach (var br in scan.Barcodes)
                            {
                                string fileName = string.Format("{0}_{1}.txt", Path.GetFileNameWithoutExtension(ddFile.Name), count);
                                SaveFile(fileName, br.BarcodeData);
                                string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                                string fn = svPath + "\\" + Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + GetFileNumber() + "_" + documentList.Count + ".txt";
                                File.WriteAllBytes(fn, br.BarcodeData);
                                count++;
                                documentList.Add(new Document
                                {
                                    DocData = br.BarcodeData,
                                    Name = fileName,
                                    FileName = fn,
                                    FileExtension = ".txt"
                                });
                                if (openDoc)
                                    OpenAnyDoc(fn, sync);
                            }
                        }
                    }
                    else if (doc.DocData != null)
                    {
                        SaveFile(doc.DocumentId + "_" + doc.Name, doc.DocData);
                        string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                        string fn = svPath + "\\" + Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + GetFileNumber() + "_" + documentList.Count + ".pdf";
                        doc.FileName = fn;
                        File.WriteAllBytes(fn, doc.DocData);
                        documentList.Add(new Document
                        {
                            DocData = doc.DocData,
                            Name = doc.Name,
                            FileName = fn,
                            FileExtension = ".pdf"
                        });
                        _logger.Debug("Helper > CallJobFlow Done > " + fn);
                        if (!openDoc)
                            AiLogger.LogInfo(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec CallJobFlow " + fn);
                        if (openDoc)
                            OpenAnyDoc(fn, sync);
                    }
                }
            }
            else
            {
                throw new Exception("Files not processed due to job flow/file compatible error");
            }
            return documentList;
        }

        /// <summary>
        /// Creates a Swiss QR bill from the file with WorkingSet's SwissQrCreatorAction. It needs
        /// both a result document and its bytes, otherwise it throws. The output is a timestamped
        /// .pdf.
        /// </summary>
        private static async Task<Document> CallSwissQRBill(PdfFile ddFile, byte[] docData, bool openDoc = false, bool sync = false)
        {
            _logger.Debug("Helper > CallSwissQRBill");
            SwissQrCreatorReq swissQrCreatorReq = new SwissQrCreatorReq()
            {
                Document = new WelvoTec.Document()
                {
                    DocData = docData,
                    Name = ddFile.Name,
                },
                SwissQrCreatorAction = WorkingSet.Instance.SwissQrCreatorAction
            };
            var res = await new SwissQRClient(WorkingSet.Instance.client).CreateSwissQrBillAsync(swissQrCreatorReq);

            if (!openDoc && !sync && res != null
                && res.SubscriptionUsage != null)
            {
                WorkingSet.Instance.MainForm.UpdateSubscriptionUsage(res.SubscriptionUsage.SubCostCurrent.ToString()
                    + "/" + res.SubscriptionUsage.SubCostTotal.ToString());
            }

            if (res.Document != null && res.Document.DocData != null)
            {
                _logger.Debug(string.Format("Helper > CallSwissQRBill > Success, openDoc > {0} {1} {2}", openDoc, res.Document.DocumentId, res.Document.Name));

                SaveFile(res.Document.DocumentId + "_" + res.Document.Name, res.Document.DocData);
                string svPath = sync ? new FileInfo(ddFile.FullPath).Directory.FullName : WorkingSet.Instance.TempFolder;
                string fn = svPath + "\\" + Path.GetFileNameWithoutExtension(ddFile.Name) + "_" + GetFileNumber() + ".pdf";
                File.WriteAllBytes(fn, res.Document.DocData);
                res.Document.FileName = fn;
                if (openDoc)
                    OpenAnyDoc(fn, sync);
            }
            else
            {
                throw new Exception("Files not processed due to unexpected error");
            }
            return res.Document;
        }

        #endregion

        /// <summary>
        /// Stores the value in the in-memory preference list, adding the key if it is new. It then
        /// queues the key and restarts a five-second timer. For example, three changes to one key
        /// within five seconds lead to a single upload of the last value.
        /// </summary>
        public static void SaveUserPref(string key, string value)
        {
            _logger.Debug("Helper > SaveUserPref");
            lock (KeySet)
                KeySet.Add(key);
            UserPreference pref;
            // Keys are matched by ordinal string equality, and the first match is updated.
            var existingPref = WorkingSet.Instance.UserPreferences.FirstOrDefault(o => o.PrefKey == key);
            if (existingPref != null)
            {
                pref = existingPref;
                pref.PreferenceData = value;
            }
            else
            {
                pref = new UserPreference
                {
                    PrefKey = key,
                    PreferenceData = value
                };
                WorkingSet.Instance.UserPreferences.Add(pref);
            }

            PrefTimer.Stop();
            PrefTimer.Interval = 5000;
            // Removing the handler before adding it keeps exactly one Tick handler, however many
            // times this method runs.
            PrefTimer.Tick -= PrefTimer_Tick;
            PrefTimer.Tick += PrefTimer_Tick;
            PrefTimer.Start();       
        }

        /// <summary>
        /// Moves the upload to a thread-pool task. It snapshots and empties KeySet under the lock,
        /// so keys queued during the upload wait for the next flush. Each key is then uploaded in
        /// turn with its current value. An exception ends the loop, and the keys already taken are
        /// not put back.
        /// </summary>
        private static void PrefTimer_Tick(object sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                try {
                    PrefTimer.Stop();
                    HashSet<string> pendingKeys;
                    lock (KeySet)
                    {
                        pendingKeys = new HashSet<string>(KeySet);
                        KeySet.Clear();
                    }
                    foreach (var key in pendingKeys)
                    {
                        var pref = WorkingSet.Instance.UserPreferences.FirstOrDefault(o => o.PrefKey == key);
                        await WelvoTec.Valbetra.Instance.UserClient.SaveUserPreferenceAsync(pref);
                    }
                    pendingKeys.Clear();
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// Copies data into the drag-and-drop folder, keeping only the file-name part of fileName.
        /// For example, "C:\x\abc_Report.pdf" becomes "&lt;drop folder&gt;\abc_Report.pdf". Null
        /// data writes nothing, and an existing file of that name is replaced.
        /// </summary>
        public static void SaveFile(string fileName, byte[] data)
        {
            string drop = WorkingSet.Instance.DragAndDropFolder + "\\" + Path.GetFileName(fileName);
            if (data != null)
            {
                File.WriteAllBytes(drop, data);
            }
        }

        public static void SaveFile(string fileName)
        {

        }

        /// <summary>
        /// Writes the bytes into the working folder under the file-name part of fileName, then
        /// opens the file in the configured viewer.
        /// </summary>
        public static void SaveAndOpenPdf(string fileName, byte[] data)
        {
            string drop = WorkingSet.Instance.WorkingFolder + "\\" + Path.GetFileName(fileName);
            File.WriteAllBytes(drop, data);
            OpenPDF(drop);
        }

        /// <summary>
        /// Starts WorkingSet's PdfViewer with the path in quotes, so paths with spaces reach it as
        /// one argument. The wait for the viewer to exit runs on a background task, so the caller
        /// does not block.
        /// </summary>
        public static void OpenPDF(string filename)
        {
            Task.Factory.StartNew(() =>
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = WorkingSet.Instance.PdfViewer;
                p.StartInfo.Arguments = "\"" + filename + "\"";
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.WaitForExit();
            });
        }

        /// <summary>
        /// With sync the file is started on the calling thread. Otherwise the start happens on a
        /// background task and the method returns at once.
        /// </summary>
        public static void OpenAnyDoc(string filename, bool sync = false)
        {
            _logger.Debug(string.Format("Helper > OpenAnyDoc > filename > {0} sync > {1}", filename, sync));
            if (sync)
                System.Diagnostics.Process.Start(filename);
            else
            {
                Task.Factory.StartNew(() =>
                {
                    System.Diagnostics.Process.Start(filename);
                });
            }
        }

        /// <summary>
        /// Runs SelvoVel.exe from the application folder with the given arguments and waits until
        /// it exits. The "runas" verb asks Windows to start it elevated. Any failure, including a
        /// refused elevation, is shown in a message box instead of being thrown.
        /// </summary>
        public static void ExecCommandTool(string contextParams)
        {
            try
            {
                var app_path = Path.GetDirectoryName(Application.ExecutablePath);
                string exe = app_path + "\\SelvoVel.exe ";
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = exe;
                p.StartInfo.Arguments = contextParams;
                p.StartInfo.CreateNoWindow = false;
                p.StartInfo.Verb = "runas";
                p.Start();
                p.WaitForExit();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message);
            }

        }

        #region Valbetra Services
        /// <summary>
        /// This and the two members below block the calling thread until their service request
        /// completes.
        /// </summary>
        public static Package GetLatestPackage()
        {
            return WelvoTec.Valbetra.Instance.ManagementClient.GetLatestPackageAsync().GetAwaiter().GetResult();
        }

        public static CustomerBO GetCustomerInfo()
        {
            return WelvoTec.Valbetra.Instance.UserClient.GetCustomerAsync().GetAwaiter().GetResult();
        }

        public static SubscriptionUsage GetSubscriptionUsage()
        {
            return WelvoTec.Valbetra.Instance.ManagementClient.GetSubscriptionUsageAsync().GetAwaiter().GetResult();
        }
        #endregion

        #region References
        /// <summary>
        /// Reports true when a read stream to the ConnectivityCheckUrl app setting opens, and false
        /// on any exception. Both the client and the stream are disposed on the way out.
        /// </summary>
        internal static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new System.Net.WebClient())
                using (var stream = client.OpenRead(ConfigurationManager.AppSettings["ConnectivityCheckUrl"]))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the current UTC time to the millisecond as 17 digits, used to keep output file
        /// names apart. A time of 14:03:07.123 gives a string ending in 140307123. Two calls within
        /// the same millisecond return the same value.
        /// </summary>
        private static string GetFileNumber()
        {
            return DateTime.UtcNow.ToString("yyyyMMddHHmmssfff", System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
