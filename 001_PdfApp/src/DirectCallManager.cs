/*
 * Turns a named direct-call action into work on a list of files. For each path it builds a PDF
 * file record under the current job and tags it with an action. Some cases also write split or
 * optimize settings onto the shared WorkingSet singleton. Every non-merge file then runs
 * synchronously, one after another; merge files are gathered and sent in one call after the loop.
 * Any exception ends the remaining work and is logged, not rethrown.
 */
using Valbetra.Common.AiLogging;
using WelvoTec;
using log4net;
using  System;
using  System.Collections.Generic;
using System.Reflection;
using System.IO;

namespace  PdfApp
{
    public static class DirectCallManager
    {
        /// <summary>
        /// The logger is named after the declaring type, so log4net routes these entries by this
        /// class's name.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// A null or empty filePaths list does nothing. A null actionName only fails once there is
        /// a path, when ToLower throws inside the try and the error is logged.
        /// </summary>
        public static void CallAction(string actionName, List<string> filePaths)
        {
            // The whole loop sits inside one try, so a failure on the third of five files leaves
            // the first two processed and skips the rest.
            try
            {
                //process
                if (filePaths != null && filePaths.Count > 0)
                {
                    // Lowering the name once makes matching case-insensitive, so "Direct_Merge"
                    // hits the "direct_merge" case.
                    string actionNameLower = actionName.ToLower();
                    // Merge takes all files of the call at once, after the loop.
                    List<PdfApp.Model.PdfFile> mergeFiles = new List<PdfApp.Model.PdfFile>();
                    //go through list
                    foreach (string transitPath in filePaths)
                    {
                        // Each path gets a fresh Guid and the job id current at that moment. Page
                        // number, size and upload percent start at zero and are filled in later,
                        // if at all.
                        PdfApp.Model.PdfFile file = new PdfApp.Model.PdfFile()
                        {
                            JobId = WorkingSet.Instance.CurrentJobId,
                            DocumentId = Guid.NewGuid(),
                            FullPath = transitPath,
                            Name = Path.GetFileName(transitPath),
                            PageNr = 0,
                            Size = 0,
                            Status = "",
                            UploadPercent = 0
                        };
                        // A name that matches no case sets no action here, yet the file still goes
                        // to RunDirectAction below.
                        switch (actionNameLower)
                        {
                            #region Direct Calls
                            case "direct_converttopdf":
                                {
                                    file.Action = "converttopdf";
                                    break;
                                }
                            //Optimize
                            case "optimize_direct_max":
                                {
                                    file.Action = "Optimize";
                                    // The profile is written to the shared singleton rather than
                                    // to the file, so it stays in place for later optimize runs.
                                    WorkingSet.Instance.OptimizeAction.UseProfile = true;
                                    WorkingSet.Instance.OptimizeAction.Profile = OptimizeActionProfile.OptimizeAction_Max;
                                    break;
                                }
                            case "optimize_direct_print":
                                {
                                    file.Action = "Optimize";
                                    WorkingSet.Instance.OptimizeAction.UseProfile = true;
                                    WorkingSet.Instance.OptimizeAction.Profile = OptimizeActionProfile.OptimizeAction_Print;
                                    break;
                                }
                            //Split
                            case "split_direct_recurring_1":
                                {
                                    file.Action = "Split";
                                    // Recurring cases clear SplitAfterPage and empty the sequence,
                                    // so only the interval applies. For example, recurring_2
                                    // splits after every second page.
                                    WorkingSet.Instance.SplitAction.RecurringSplitAfterPage = 1;
                                    WorkingSet.Instance.SplitAction.SplitAfterPage = null;
                                    WorkingSet.Instance.SplitAction.SplitSequence = new HashSet<int>();
                                    break;
                                }
                            case "split_direct_recurring_2":
                                {
                                    file.Action = "Split";
                                    WorkingSet.Instance.SplitAction.RecurringSplitAfterPage = 2;
                                    WorkingSet.Instance.SplitAction.SplitAfterPage = null;
                                    WorkingSet.Instance.SplitAction.SplitSequence = new HashSet<int>();
                                    break;
                                }
                            case "split_direct_recurring_3":
                                {
                                    file.Action = "Split";
                                    WorkingSet.Instance.SplitAction.RecurringSplitAfterPage = 3;
                                    WorkingSet.Instance.SplitAction.SplitAfterPage = null;
                                    WorkingSet.Instance.SplitAction.SplitSequence = new HashSet<int>();
                                    break;
                                }
                            case "split_direct_afterpage_1":
                                {
                                    file.Action = "Split";
                                    // The after-page cases set only SplitAfterPage. Any
                                    // RecurringSplitAfterPage or SplitSequence left by an earlier
                                    // call stays as it was.
                                    WorkingSet.Instance.SplitAction.SplitAfterPage = 1;
                                    break;
                                }
                            case "split_direct_afterpage_2":
                                {
                                    file.Action = "Split";
                                    WorkingSet.Instance.SplitAction.SplitAfterPage = 2;
                                    break;
                                }
                            case "split_direct_afterpage_3":
                                {
                                    file.Action = "Split";
                                    WorkingSet.Instance.SplitAction.SplitAfterPage = 3;
                                    break;
                                }
                            case "direct_ocr":
                                {
                                    file.Action = "Ocr";
                                    break;
                                }
                            case "direct_merge":
                                {
                                    // Merge only tags the file here; the merge itself runs after
                                    // the loop.
                                    file.Action = "Merge";
                                    break;
                                }
                            #endregion
                        }
                        //Actually start an action
                        if (file.Action == "Merge")
                            mergeFiles.Add(file);
                        else
                            Helper.RunDirectAction(file).GetAwaiter().GetResult();
                    }
                    // All files of one call share one action name, so this list is either empty or
                    // holds every file, in input order.
                    if (mergeFiles.Count > 0)
                        Helper.CallMerge(mergeFiles).GetAwaiter().GetResult();
                }
            }
            catch (Exception ex)
            {
                // The full exception, with its stack trace, goes to log4net. The AI logger gets
                // only the message and a null trace when there is no main form.
                _logger.Error($"DirectCallManager Exception > {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm?.LogTrace, "WelvoTec DirectCallManager  " + ex.Message);
            }
        }
    }
}
