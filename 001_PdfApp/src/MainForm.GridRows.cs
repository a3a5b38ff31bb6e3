/*
 * Keeps the grid's file rows in step with the PDF actions run on the service. ddFiles holds the
 * top-level rows, and each row's InnerFiles hold the entries shown in one level of child rows.
 * UploadFile turns a chosen file and option into a row and an action name, and RunActions starts
 * the action: a merge is awaited in place, while split and every other action run on thread-pool
 * tasks. Their results come back through UpdateDdFile and UpdateDdFiles, which switch to the UI
 * thread, patch or add rows and child entries matched by DocumentId or name, resynchronize the
 * virtual grid and re-expand the affected row. A grid row index is used directly as an index into
 * ddFiles, and RowExpanding sizes a child view from that row's InnerFiles, so a changed child list
 * is shown by collapsing and expanding its row again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Valbetra.Common;
using WelvoTec;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using PdfApp.Model;
using System.Threading.Tasks;
using System.Drawing;
using Valbetra.Common.AiLogging;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PdfApp
{
    public partial class MainForm : RadForm
    {
        /// <summary>
        /// Callers such as UploadFile do not wait for this async void method. The merge branch
        /// returns to the caller at its await, and the split and other branches only schedule
        /// tasks. The action names come from ValbetraActionActionType.ToString(), so the exact,
        /// case-sensitive checks "Merge", "Split" and "SplitByBarcode" match the enum members of
        /// those names.
        /// </summary>
        public async void RunActions(List<PdfFile> ddfiles, string actionToExec = null, PdfFile parentFile = null)
        {
            _logger.Debug($"MainForm > RunActions");
            AiLogger.LogInfo(WorkingSet.Instance.MainForm.LogTrace, $"WelvoTec RunActions > " + actionToExec );
           

            // A call without an action name runs "profile", which falls through to the generic
            // branch at the end.
            if (string.IsNullOrEmpty(actionToExec))
            {
                actionToExec = "profile";
            }

            if (actionToExec.Equals("Merge"))
            {
                // The suffix is chosen from the rows already in ddFiles (the field, not the
                // ddfiles parameter). With rows named "merged.pdf" and then "merged(1).pdf": the
                // first row sets the flag, the second matches "merged(1).pdf", and count rises to
                // 2, so the new file is "merged(2).pdf".
                int count = 1;
                String filename = "merged(" + count.ToString() + ").pdf";
                bool IsAlreadyExists = false;

                foreach (PdfFile f in ddFiles)
                {
                    // The name is rebuilt on every pass, so after the loop it holds the current
                    // count, whichever row matched last.
                    filename = "merged(" + count.ToString() + ").pdf";
                    if (f.Name == filename)
                    {
                        IsAlreadyExists = true;
                        count = count + 1;
                        filename = "merged(" + count.ToString() + ").pdf";
                    }
                    else if (f.Name == "merged.pdf")
                    {
                        IsAlreadyExists = true;
                    }
                }

                // The plain name "merged.pdf" is used only when none of the rows had either form
                // of the name.
                if (!IsAlreadyExists)
                    filename = "merged.pdf";

                // This is a placeholder row shown while the service merges. It lists the input
                // files as its parts.
                PdfFile ddfile = new PdfFile()
                {
                    Status = "uploading",
                    Name = filename,
                    InnerFiles = ddfiles
                };


                // With no current file, UpdateData appends a copy of the placeholder as a
                // top-level row and reloads the grid. The finished file later finds that row by
                // its name.
                UpdateData(new List<PdfFile>() { ddfile }, false);

                // The merge service receives all the selected files in one call. The code below
                // resumes after the service has returned.
                Document doc = await Helper.CallMerge(ddfiles);
                // In every branch, both on success and in the catch blocks, the busy flag and the
                // tab colour are reset once an action ends.
                IsProcessing = false;
                currentTab.BackColor = Color.Transparent;

                // If the service returned no data, the placeholder keeps its "uploading" status.
                if (doc.DocData != null)
                {
                    Helper.SaveFile(doc.Name, doc.DocData);
                    // Action "Merge" sends this object into UpdateDdFile's merge branch. That
                    // branch matches rows by name, so the placeholder row is overwritten,
                    // including its list of parts.
                    PdfFile mergedfile = new PdfFile()
                    {
                        Status = "Finished",
                        Size = doc.DocData.Length,
                        UploadPercent = 100,
                        PageNr = (int)doc.DocMetadata.PageCount,
                        Name = filename,
                        InnerFiles = ddfiles,
                        FullPath = doc.FileName,
                        Action = actionToExec
                    };

                    UpdateDdFile(mergedfile);
                }
            }
            else if (actionToExec.Equals("Split") || actionToExec.Equals("SplitByBarcode"))
            {
                // One task is started for each file, and the loop does not wait for any of them.
                // The rows are changed only through UpdateDdFile and UpdateDdFiles, which move the
                // work to the UI thread.
                foreach (PdfFile ddfile in ddfiles)
                {
                    Task.Run(() =>
                    {
                        try
                        {
                            // referedfile is the top-level row that the parts go under. For a
                            // nested parent it is the parent's ReferedFile; otherwise it is the
                            // parent itself.
                            PdfFile referedfile = null;

                            ddfile.Action = actionToExec;
                            ddfile.Status = "uploading";

                            if (parentFile != null)
                            {
                                if (parentFile.Parent != null)
                                    referedfile = parentFile.ReferedFile;
                                else
                                    referedfile = parentFile;
                                // Because the file's Action is already Split, this call goes to
                                // UpdateDdFile's split branch. That branch clears the parts shown
                                // so far under the target row, marks the row "Spliting" and
                                // collapses it.
                                UpdateDdFile(ddfile, parentFile);
                            }
                            else
                                UpdateDdFile(ddfile);

                            // GetResult blocks this pool thread until the service answers. It
                            // rethrows the service's exception as it is, so the catch below shows
                            // that exception's message.
                            List<PdfFile> updatedDdFiles = Helper.RunAction(ddfile).GetAwaiter().GetResult();
                            IsProcessing = false;
                            currentTab.BackColor = Color.Transparent;

                            if (parentFile != null)
                            {
                                if (parentFile.Parent != null)
                                    referedfile = parentFile.ReferedFile;
                                else
                                    referedfile = parentFile;
                                // UpdateDdFiles adds the parts under referedfile's row and skips
                                // any part whose name and path are already listed.
                                UpdateDdFiles(updatedDdFiles, referedfile);
                            }
                            else
                                // A file split without a parent is its own row (added above), so
                                // the parts are listed under it.
                                UpdateDdFiles(updatedDdFiles, ddfile);

                                // This line runs in both cases. Clearing the action keeps the
                                // final UpdateDdFile call below out of the split branch.
                                ddfile.Action = null;

                            // Without a parent the file's own row leaves "uploading" as a split
                            // parent's row does.
                            if (parentFile == null)
                                ddfile.Status = String.Empty;
                            else if (parentFile.Parent != null)
                                referedfile = parentFile.ReferedFile;
                            else
                                referedfile = parentFile;
                            // Without a parent, referedfile is null, so the file's own row is
                            // updated by DocumentId and loses its action and status. With a
                            // parent, the call reaches the "Spliting" branch, which clears the
                            // parent row and re-expands it.
                            UpdateDdFile(ddfile, referedfile);

                        }
                        catch (Exception ex)
                        {
                            IsProcessing = false;
                            currentTab.BackColor = Color.Transparent;
                            // The error text goes into the row's status. UpdateDdFile's "Spliting"
                            // branch copies a status that starts with "Error" onto the parent row.
                            ddfile.Status = "Error: " + ex.Message;
                            // As on success, the cleared action takes the parent out of
                            // "Spliting"; the parent row then shows the error.
                            ddfile.Action = null;

                            if (parentFile != null)
                                UpdateDdFile(ddfile, parentFile);
                            else
                                UpdateDdFile(ddfile);

                            _logger.Error(String.Format("Main Form RunAction Exception  -> {0}", ex));
                            AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, $"WelvoTec Main Form RunAction Exception " + ex.Message);

                        }
                    });
                }
            }
            else
            {
                // This branch handles all other actions (optimize, ocr, image, profile and so on).
                // Each file runs in its own task, and the task awaits the service instead of
                // blocking.
                foreach (PdfFile ddfile in ddfiles)
                {
                    Task.Run(async () =>
                    {
                        try
                        {
                            // Before the call, the file's row, or its child entry under
                            // parentFile, is shown as "uploading" with the action name.
                            ddfile.Action = actionToExec;
                            ddfile.Status = "uploading";

                            if (parentFile != null)
                                UpdateDdFile(ddfile, parentFile);
                            else
                                UpdateDdFile(ddfile);

                            // A null list means the service gave back no result. It is turned into
                            // an exception below so that the row shows an error.
                            List<PdfFile> updatedDdFiles = await Helper.RunAction(ddfile);
                            IsProcessing = false;
                            currentTab.BackColor = Color.Transparent;

                            // Each result goes through UpdateDdFile. A result whose DocumentId
                            // matches an existing row or child overwrites it; other results are
                            // placed under the parent's row.
                            if (updatedDdFiles != null)
                            {
                                if (parentFile != null)
                                    UpdateDdFile(updatedDdFiles, parentFile);
                                else
                                    UpdateDdFile(updatedDdFiles);
                            }
                            else
                            {
                                throw new Exception("ValbeTra encountered unexpected exception. Check you credits to access the service!!");
                            }
                        }
                        catch (Exception e)
                        {
                            IsProcessing = false;
                            currentTab.BackColor = Color.Transparent;
                            // The failed file's row or child entry shows the exception message,
                            // prefixed with "Error: ".
                            ddfile.Status = "Error: " + e.Message;

                            if (parentFile != null)
                                UpdateDdFile(ddfile, parentFile);
                            else
                                UpdateDdFile(ddfile);

                            _logger.Error(String.Format("MainForm > RunActions Exception {0}", e));
                            AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, $"WelvoTec MainForm > RunActions Exception  " + e.Message);
                        }
                    });
                };
            }
            // For a merge, this reload runs after the service has answered. For split and the
            // other actions it runs as soon as the tasks are scheduled, before any of their
            // results arrive.
            LoadOriginalFilesToVirtualGrid();
        }

        /// <summary>
        /// Builds the grid's context menu. The merge item is enabled only when the selection holds
        /// at least two PDF files, and the thumbnail item when it holds at least one.
        /// </summary>
        private void radGridView1_ContextMenuOpening(object sender, VirtualGridContextMenuOpeningEventArgs e)
        {

            if (radGridView1.VirtualGridElement.Selection.HasSelection)
            {
                bool startsel = false;
                bool endsel = false;
                VirtualGridSelection virtualGridSelection = radGridView1.Selection;

                if (radGridView1.RowCount > 0)
                {
                    // The rows walked are those of the view that holds the selection: the master
                    // rows, or the child rows of one expanded file.
                    for (int i = 0; i < virtualGridSelection.SelectedRegion.ViewInfo.RowCount; i++)
                    {


                        if (virtualGridSelection.RowContainsSelection(i, virtualGridSelection.SelectedRegion.ViewInfo))
                        {
                            if (virtualGridSelection.SelectedRegion.ViewInfo.HierarchyLevel == 0)
                            {
                                // At the master level, grid row i is ddFiles[i].
                                string path = ddFiles[i].FullPath;
                                // The extension is the text after the last dot, lowercased. For
                                // example, "C:\docs\a.PDF" gives "pdf". A path without a dot has
                                // LastIndexOf return -1, so the whole path is compared.
                                if (path != null && path.Substring(path.LastIndexOf(".") + 1).ToLower() == "pdf")
                                {
                                    // The first PDF sets startsel, and the second sets endsel and
                                    // ends the scan. No more rows need to be checked once two are
                                    // found.
                                    if (!startsel)
                                        startsel = true;
                                    else if (startsel)
                                    {
                                        endsel = true;
                                        break;
                                    }
                                }
                            }
                            else if (virtualGridSelection.SelectedRegion.ViewInfo.HierarchyLevel > 0 && virtualGridSelection.SelectedRegion.ViewInfo.ParentRowIndex > -1)
                            {
                                // In a child view, ParentRowIndex picks the master row whose
                                // InnerFiles hold the selected entries. The selection's row range,
                                // from MinRowIndex to MaxRowIndex, indexes into that list.
                                if (virtualGridSelection.HasSelection && virtualGridSelection.CurrentRowIndex > -1)
                                {
                                    for (int rowindex = virtualGridSelection.MinRowIndex; rowindex <= virtualGridSelection.MaxRowIndex; rowindex++)
                                    {

                                        string path = ddFiles[virtualGridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles[rowindex].FullPath;
                                        if (path.Substring(path.LastIndexOf(".") + 1).ToLower() == "pdf")
                                        {
                                            if (!startsel)
                                                startsel = true;
                                            else if (startsel)
                                            {
                                                endsel = true;
                                                break;
                                            }
                                        }
                                    }
                                    // The range scan already covers the whole child selection, so
                                    // the outer row loop stops after the first selected child row.
                                    break;
                                }
                                break;
                            }

                        }
                    }
                }

                // Merging needs two PDFs, so a single PDF or a selection of non-PDF files leaves
                // the item disabled.
                if (startsel == true && endsel == true)
                    _menuMerge.Enabled = true;
                else
                    _menuMerge.Enabled = false;
            }
            else
            {
                _menuMerge.Enabled = false;
            }

            if (radGridView1.VirtualGridElement.Selection.HasSelection)
            {
                // This second pass uses the same walk as the merge pass, but only one hit is
                // needed.
                bool startsel = false;

                VirtualGridSelection virtualGridSelection = radGridView1.Selection;

                if (radGridView1.RowCount > 0)
                {
                    for (int i = 0; i < virtualGridSelection.SelectedRegion.ViewInfo.RowCount; i++)
                    {
                        if (virtualGridSelection.RowContainsSelection(i, virtualGridSelection.SelectedRegion.ViewInfo))
                        {
                            if (virtualGridSelection.SelectedRegion.ViewInfo.HierarchyLevel == 0)
                            {
                                string path = ddFiles[i].FullPath;
                                if (path != null && path.Substring(path.LastIndexOf(".") + 1).ToLower() == "pdf")
                                {
                                    // At the master level, the first selected row with a PDF path
                                    // enables thumbnails.
                                    if (!startsel)
                                    {
                                        startsel = true;
                                        break;
                                    }
                                }
                            }
                            else if (virtualGridSelection.SelectedRegion.ViewInfo.HierarchyLevel > 0 && virtualGridSelection.SelectedRegion.ViewInfo.ParentRowIndex > -1)
                            {
                                if (virtualGridSelection.HasSelection && virtualGridSelection.CurrentRowIndex > -1)
                                {
                                    // At the child level, the first index of the selected range
                                    // enables thumbnails, without testing the file extension.
                                    for (int rowindex = virtualGridSelection.MinRowIndex; rowindex <= virtualGridSelection.MaxRowIndex; rowindex++)
                                    {

                                        string path = ddFiles[virtualGridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles[rowindex].FullPath;
                                        if (!startsel)
                                        {
                                            startsel = true;
                                            break;
                                        }

                                    }
                                    break;
                                }
                                break;
                            }

                        }
                    }
                }

                if (startsel)
                    menuThumbnail.Enabled = true;
                else
                    menuThumbnail.Enabled = false;
            }
            else
            {
                menuThumbnail.Enabled = false;
            }
            // The same drop-down is handed out every time the menu opens, with the items enabled
            // or disabled by the checks above.
            e.ContextMenu = gridContextMenu.DropDown;
        }

        private void radGridView1_QueryHasChildRows(object sender, VirtualGridQueryHasChildRowsEventArgs e)
        {
            // Only master rows report children, so the grid has exactly one level of nesting: the
            // files and their parts.
            e.HasChildRows = e.ViewInfo == radGridView1.MasterViewInfo;
        }


        /// <summary>
        /// Sizes a child view from its master row's InnerFiles each time that row expands. This is
        /// why the other methods show a changed child list by collapsing the row and expanding it
        /// again.
        /// </summary>
        private void radGridView1_RowExpanding(object sender, VirtualGridRowExpandingEventArgs e)
        {

            // A negative row index does not refer to a file row, so the expansion is cancelled.
            if (e.RowIndex < 0)
            {
                e.Cancel = true;
                return;
            }

            //Make the header visible
            radGridView1.MasterViewInfo.ShowHeaderRow = true;

            e.ChildViewInfo.GridElement.SelectionMode = VirtualGridSelectionMode.CellSelect;

            // A master row without parts gets an empty child view. Any exception, such as a
            // ParentRowIndex beyond ddFiles, is ignored and leaves the child view's counts as they
            // were.
            try
            {
                if (ddFiles[e.ChildViewInfo.ParentRowIndex].InnerFiles != null)
                {
                    e.ChildViewInfo.RowCount = ddFiles[e.ChildViewInfo.ParentRowIndex].InnerFiles.Count;
                    e.ChildViewInfo.ColumnCount = innercolumnNames.Length;
                    e.ChildViewInfo.GridElement.ShowHeaderRow = false;
                    e.ChildViewInfo.ShowHeaderRow = false;
                }
                else
                    e.ChildViewInfo.RowCount = 0;

            }
            catch
            {
            }
            // The widths apply whether or not the row has parts: column 0, the name, is 390 wide
            // and the rest are 100.
            e.ChildViewInfo.ColumnWidth = 100;
            e.ChildViewInfo.SetColumnWidth(0, 390);
            e.ChildViewInfo.HorizontalScrollState = ScrollState.AlwaysHide;

        }

        /// <summary>
        /// Runs for each master row as it is formatted. It turns off the cell context menu in the
        /// child view of a merged file, so that the parts of a merge offer no menu.
        /// </summary>
        private void radGridView1_rowformatting(object sender, VirtualGridRowElementEventArgs e)
        {
            if (!radGridView1.MasterViewInfo.ShowHeaderRow)
                radGridView1.MasterViewInfo.ShowHeaderRow = true;

            VirtualGridCellElement nameCell = radGridView1.VirtualGridElement.GetCellElement(e.RowElement.RowIndex, 0, radGridView1.MasterViewInfo);

            // The test is a case-insensitive prefix on the name in column 0. "merged(2).pdf" and
            // "Merged.pdf" match; the bare name "merge" does not, because it is not longer than
            // five characters.
            if (nameCell != null && nameCell.Value != null && nameCell.Value.ToString().Length > 5 && nameCell.Value.ToString().Substring(0, 5).ToLower() == "merge")
            {
                VirtualGridViewInfo viewinfo = radGridView1.MasterViewInfo.GetChildViewInfo(e.RowElement.RowIndex);
                if (viewinfo != null)
                    viewinfo.AllowCellContextMenu = false;
            }
        }

        /// <summary>
        /// Starts one action on one file. The first option names the action, and currentFile, when
        /// given, is the row that the result goes under.
        /// </summary>
        public void UploadFile(string file, List<String> options, PdfFile currentFile, PdfFile parentFile = null)
        {
            // action is set only for the split actions, and the test is exact and case-sensitive.
            // It decides below whether a row is added here.
            String action = String.Empty;
            if (options != null &&
                options.Count > 0 &&
                (options[0] == "Split"
                || options[0] == "SplitByBarcode"))
                action = options[0];

            // An empty or null path does nothing.
            if (!String.IsNullOrEmpty(file))
            {
                List<PdfFile> ddfiles = new List<PdfFile>();

                // The new DocumentId is what later updates use to find this file's row or child
                // entry. Parent and ReferedFile record where the file was started from.
                PdfFile ddf = new PdfFile()
                {
                    JobId = WorkingSet.Instance.CurrentJobId,
                    DocumentId = Guid.NewGuid(),
                    FullPath = file,
                    Name = Path.GetFileName(file),
                    Parent = parentFile,
                    ReferedFile = currentFile
                };
                ddfiles.Add(ddf);

                // Split files are not added here. RunActions' split branch adds the file's row, or
                // marks the parent row, itself.
                if (action != "Split" && action != "SplitByBarcode")
                {
                    UpdateData(ddfiles, false, currentFile);
                }

                // Optimize is used when there are no options, or when the first option matches
                // none of the cases below.
                string selectedAction = ValbetraActionActionType.optimize.ToString();

                if (options != null)
                {
                    // The option is lowercased, so "OCR" and "ocr" map to the same action.
                    var firstOption = options.FirstOrDefault();
                    if (firstOption != null)
                        switch (firstOption.ToLower())
                        {
                            case "converttopdf":
                                selectedAction = ValbetraActionActionType.convertToPdf.ToString();
                                break;
                            case "optimize":
                                selectedAction = ValbetraActionActionType.optimize.ToString();
                                break;
                            case "ocr":
                                selectedAction = ValbetraActionActionType.ocr.ToString();
                                break;
                            case "pdfa":
                                selectedAction = ValbetraActionActionType.pdfA.ToString();
                                break;
                            case "convertfrompdf":
                                selectedAction = ValbetraActionActionType.convertFromPdf.ToString();
                                break;
                            case "image":
                                selectedAction = ValbetraActionActionType.image.ToString();
                                break;
                            case "extract":
                                selectedAction = ValbetraActionActionType.extract.ToString();
                                break;
                            case "stamp":
                                selectedAction = ValbetraActionActionType.stamp.ToString();
                                break;
                            // A merge is always started without a current file, so RunActions
                            // takes its merge branch and no parent is passed.
                            case "merge":
                                selectedAction = ValbetraActionActionType.Merge.ToString();
                                currentFile = null;
                                break;
                            case "split":
                                selectedAction = ValbetraActionActionType.Split.ToString();
                                break;
                            case "readbarcode":
                                selectedAction = ValbetraActionActionType.readBarcode.ToString();
                                break;
                            case "splitbybarcode":
                                selectedAction = ValbetraActionActionType.SplitByBarcode.ToString();
                                break;
                            case "jobflow":
                                selectedAction = ValbetraActionActionType.jobFlow.ToString();
                                break;
                            case "swissqrcode":
                                selectedAction = ValbetraActionActionType.swissQrCode.ToString();
                                break;
                        }
                }
                // The parent argument is passed only when a current file is set, because
                // RunActions checks it for null to choose between a top-level row and a child
                // entry.
                if (currentFile != null)
                    RunActions(ddfiles, selectedAction, currentFile);
                else
                    RunActions(ddfiles, selectedAction);
            }



        }

        /// <summary>
        /// Adds new files to the grid, either as top-level rows or as parts of the current file.
        /// The files are copied into fresh PdfFile objects. Later updates must therefore find them
        /// by DocumentId or name, not by reference.
        /// </summary>
        private void UpdateData(List<PdfFile> files, bool IsDrag, PdfFile Currentfile = null)
        {
            // With no current file, or with more than one file, every file becomes a top-level row
            // even if a current file was given.
            if (Currentfile == null || files.Count > 1)
            {
                foreach (PdfFile f in files)
                {
                    // The copy keeps InnerFiles but not Parent or ReferedFile, because a top-level
                    // row has no parent.
                    ddFiles.Add(new PdfFile()
                    {
                        JobId = f.JobId,
                        DocumentId = f.DocumentId,
                        Name = f.Name,
                        Action = f.Action,
                        FullPath = f.FullPath,
                        Status = f.Status,
                        PageNr = f.PageNr,
                        Size = f.Size,
                        UploadPercent = f.UploadPercent,
                        InnerFiles = f.InnerFiles
                    });
                }

                // All rows are collapsed before the grid is reloaded and its row count changes.
                // This keeps expanded child views from staying attached to row indexes that have
                // moved.
                radGridView_CollapseAll();
                LoadOriginalFilesToVirtualGrid();

                radGridView1.RowCount = ddFiles.Count;
                try
                {
                    radGridView1.TableElement.SynchronizeRows();
                }
                catch
                { }
            }
            else if (Currentfile != null && Currentfile.Parent == null)
            {
                // The current file is itself a top-level row. The files are added as its parts,
                // with both Parent and ReferedFile set to it.
                foreach (PdfFile f in ddFiles)
                {
                    if (Currentfile.DocumentId == f.DocumentId)
                    {
                        if (f.InnerFiles == null)
                            f.InnerFiles = new List<PdfFile>();

                        foreach (PdfFile f1 in files)
                        {
                            f.InnerFiles.Add(new PdfFile()
                            {
                                JobId = f1.JobId,
                                DocumentId = f1.DocumentId,
                                Name = f1.Name,
                                Action = f1.Action,
                                FullPath = f1.FullPath,
                                Status = f1.Status,
                                PageNr = f1.PageNr,
                                Size = f1.Size,
                                UploadPercent = f1.UploadPercent,
                                Parent = Currentfile,
                                ReferedFile = Currentfile
                            });
                        }
                    }
                }

                radGridView1.RowCount = ddFiles.Count;

                try
                {
                    radGridView1.TableElement.SynchronizeRows();
                    radGridView1.VirtualGridElement.TableElement.SynchronizeRows();
                }
                catch
                {
                }

                // Collapsing and re-expanding makes RowExpanding read the new number of parts.
                radGridView_RowExpand(Currentfile);
            }
            else if (GetParentFile(Currentfile) != null)
            {
                // The current file is a part of another row. The files go under that top-level
                // row, with Parent set to the row and ReferedFile to the current file they came
                // from.
                PdfFile parentDdf = GetParentFile(Currentfile);

                foreach (PdfFile f in ddFiles)
                {

                    if (parentDdf.DocumentId == f.DocumentId)
                    {
                        if (f.InnerFiles == null)
                            f.InnerFiles = new List<PdfFile>();

                        foreach (PdfFile f1 in files)
                        {
                            f.InnerFiles.Add(new PdfFile()
                            {
                                JobId = f1.JobId,
                                DocumentId = f1.DocumentId,
                                Name = f1.Name,
                                Action = f1.Action,
                                FullPath = f1.FullPath,
                                Status = f1.Status,
                                PageNr = f1.PageNr,
                                Size = f1.Size,
                                UploadPercent = f1.UploadPercent,
                                Parent = parentDdf,
                                ReferedFile = Currentfile
                            });
                        }
                    }
                }

                // Only a child list grew here, and the number of top-level rows is the same, so
                // RowCount is left as it was.
                try
                {
                    radGridView1.TableElement.SynchronizeRows();
                    radGridView1.VirtualGridElement.TableElement.SynchronizeRows();
                }
                catch
                {
                }
                radGridView_RowExpand(parentDdf);
            }
            else
            {
                // The current file has a Parent but was not found among any row's parts. The files
                // are added under a top-level row with the current file's own DocumentId; if there
                // is no such row, nothing is added.
                foreach (PdfFile f in ddFiles)
                {
                    if (Currentfile.DocumentId == f.DocumentId)
                    {
                        if (f.InnerFiles == null)
                            f.InnerFiles = new List<PdfFile>();

                        foreach (PdfFile f1 in files)
                        {
                            f.InnerFiles.Add(new PdfFile()
                            {
                                JobId = f1.JobId,
                                DocumentId = f1.DocumentId,
                                Name = f1.Name,
                                Action = f1.Action,
                                FullPath = f1.FullPath,
                                Status = f1.Status,
                                PageNr = f1.PageNr,
                                Size = f1.Size,
                                UploadPercent = f1.UploadPercent,
                                Parent = Currentfile,
                                ReferedFile = Currentfile
                            });
                        }
                    }
                }
                radGridView1.RowCount = ddFiles.Count;
                try
                {
                    radGridView1.TableElement.SynchronizeRows();
                }
                catch
                { }
                radGridView_RowExpand(Currentfile);
            }
        }

        /// <summary>
        /// Returns the first top-level row whose parts include an entry with the given DocumentId.
        /// Only one level is searched, and the method returns null when nothing matches.
        /// </summary>
        private PdfFile GetParentFile(PdfFile pdffile)
        {
            foreach (PdfFile f in ddFiles)
            {

                if (f.InnerFiles != null)
                {
                    foreach (PdfFile innerFile in f.InnerFiles)
                    {
                        if (pdffile.DocumentId == innerFile.DocumentId)
                        {
                            return f;
                        }

                    }
                }

            }
            return null;
        }

        /// <summary>
        /// Finds a file by DocumentId among the given rows and their parts. A row is checked before
        /// its own parts, and the first match wins. The method returns null for a null list or when
        /// nothing matches. Comparing the Guids' string forms gives the same result as comparing
        /// the Guids.
        /// </summary>
        private PdfFile getFile(List<PdfFile> pdfFiles, PdfFile currentFile)
        {
            if (pdfFiles == null) return null;

            foreach (PdfFile f in pdfFiles)
            {
                if (f.DocumentId.ToString().Equals(currentFile.DocumentId.ToString()))
                {
                    return f;
                }
                else
                {
                    if (f.InnerFiles != null && f.InnerFiles.Count > 0)
                    {
                        foreach (PdfFile f1 in f.InnerFiles)
                        {
                            if (f1.DocumentId.ToString().Equals(currentFile.DocumentId.ToString()))
                            {
                                return f1;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Applies UpdateDdFile to each result in turn with the same parent, so each result chooses
        /// its own branch there.
        /// </summary>
        private void UpdateDdFile(List<PdfFile> updatedDdFiles, PdfFile parentFile = null)
        {
            updatedDdFiles.ForEach(d => UpdateDdFile(d, parentFile));
        }

        /// <summary>
        /// Adds a batch of results as parts of parentFile's row. Unlike UpdateData, the result
        /// objects themselves are stored, not copies. With a null parentFile, nothing is added and
        /// the grid is only refreshed.
        /// </summary>
        private void UpdateDdFiles(List<PdfFile> PdfFiles, PdfFile parentFile = null)
        {
            // The actions' workers call this from the thread pool; the rows and the grid belong
            // to the UI thread, so the call is handed to it.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => UpdateDdFiles(PdfFiles, parentFile)));
                return;
            }
            // This flag records whether parentFile was found as a top-level row. If it was not,
            // the results are placed under parentFile.Parent's row instead.
            bool isAddInnerfiles = false;
            if (parentFile != null)
            {
                foreach (PdfFile f in ddFiles)
                {
                    if (f.DocumentId == parentFile.DocumentId)
                    {
                        isAddInnerfiles = true;
                        if (f.InnerFiles == null)
                            f.InnerFiles = new List<PdfFile>();

                        foreach (PdfFile updatedddf in PdfFiles)
                        {
                            bool isfileexists = false;

                            // Duplicate parts are skipped. A non-split result counts as a
                            // duplicate when its name is already listed. A split part counts as
                            // one only when both its name and its path match, so split parts with
                            // the same name but different paths are both kept.
                            if (updatedddf.Action != "Split" && updatedddf.Action != "SplitByBarcode")
                            {
                                foreach (PdfFile f1 in f.InnerFiles)
                                {
                                    if (f1.Name == updatedddf.Name)
                                    {
                                        isfileexists = true;
                                    }
                                }

                                if (!isfileexists)
                                    f.InnerFiles.Add(updatedddf);
                            }
                            else
                            {
                                foreach (PdfFile f1 in f.InnerFiles)
                                {
                                    if (f1.Name == updatedddf.Name && f1.FullPath == updatedddf.FullPath)
                                    {
                                        isfileexists = true;
                                    }
                                }

                                if (!isfileexists)
                                    f.InnerFiles.Add(updatedddf);
                            }

                        }
                    }

                }

                if (!isAddInnerfiles)
                {
                    // In the fallback, the results go under the row of parentFile's own Parent,
                    // and duplicates are judged by name alone.
                    foreach (PdfFile f in ddFiles)
                    {
                        if (f.DocumentId == parentFile.Parent.DocumentId)
                        {
                            isAddInnerfiles = true;
                            if (f.InnerFiles == null)
                                f.InnerFiles = new List<PdfFile>();

                            foreach (PdfFile updatedddf in PdfFiles)
                            {
                                bool isfileexists = false;

                                foreach (PdfFile f1 in f.InnerFiles)
                                {
                                    if (f1.Name == updatedddf.Name)
                                    {
                                        isfileexists = true;
                                    }
                                }

                                if (!isfileexists)
                                    f.InnerFiles.Add(updatedddf);

                            }
                        }
                    }
                }
            }
            // Every call ends with the row count reset from ddFiles and both row layers
            // resynchronized. Exceptions during the refresh are ignored.
            radGridView1.RowCount = ddFiles.Count;
            try
            {
                radGridView1.TableElement.SynchronizeRows(true);
                radGridView1.VirtualGridElement.TableElement.SynchronizeRows(true);
            }
            catch
            { }
        }

        /// <summary>
        /// Applies one file's new state to the rows. The branch is chosen in order by the file's
        /// action and by parentFile: a merge result is matched by name; a file without a parent, by
        /// DocumentId; the start of a split marks the parent; a parent marked "Spliting" is
        /// cleared; and any other result is updated in place or added under the parent.
        /// </summary>
        private void UpdateDdFile(PdfFile ddFile, PdfFile parentFile = null)
        {
            // As in UpdateDdFiles, a worker's call runs on the UI thread.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => UpdateDdFile(ddFile, parentFile)));
                return;
            }
            // When set, the parent's row is collapsed and expanded at the end so that it shows its
            // changed parts.
            bool isexapand = false;

            // Merge rows are matched by name because the placeholder added by RunActions is found
            // by the name it was given.
            if (ddFile != null && ddFile.Action == "Merge")
            {
                int count = 0;
                bool found = false;
                foreach (PdfFile f in ddFiles)
                {
                    // Every row with the same name is overwritten, including its list of parts. If
                    // no row matches, nothing is added.
                    if (f.Name.ToString().Equals(ddFile.Name.ToString()))
                    {
                        ddFiles[count].JobId = ddFile.JobId;
                        ddFiles[count].DocumentId = ddFile.DocumentId;
                        ddFiles[count].FullPath = ddFile.FullPath;
                        ddFiles[count].Action = ddFile.Action;
                        ddFiles[count].Name = ddFile.Name;
                        ddFiles[count].Status = ddFile.Status;
                        ddFiles[count].Size = ddFile.Size;
                        ddFiles[count].PageNr = ddFile.PageNr;
                        ddFiles[count].UploadPercent = ddFile.UploadPercent;
                        ddFiles[count].InnerFiles = ddFile.InnerFiles;
                        found = true;
                    }
                    count++;
                }

            }
            else if (ddFile != null && parentFile == null)
            {
                // A file without a parent is a top-level row. Every row with its DocumentId takes
                // the new values, but the row's parts are kept.
                int count = 0;
                bool found = false;
                foreach (PdfFile f in ddFiles)
                {
                    if (f.DocumentId.ToString().Equals(ddFile.DocumentId.ToString()))
                    {
                        ddFiles[count].JobId = ddFile.JobId;
                        ddFiles[count].DocumentId = ddFile.DocumentId;
                        ddFiles[count].FullPath = ddFile.FullPath;
                        ddFiles[count].Action = ddFile.Action;
                        ddFiles[count].Name = ddFile.Name;
                        ddFiles[count].Status = ddFile.Status;
                        ddFiles[count].Size = ddFile.Size;
                        ddFiles[count].PageNr = ddFile.PageNr;
                        ddFiles[count].UploadPercent = ddFile.UploadPercent;
                        found = true;
                    }
                    count++;
                }

                // A file not yet shown becomes a new top-level row. It is a copy without parts.
                if (!found)
                {
                    ddFiles.Add(new PdfFile()
                    {
                        JobId = ddFile.JobId,
                        DocumentId = ddFile.DocumentId,
                        Name = ddFile.Name,
                        Action = ddFile.Action,
                        FullPath = ddFile.FullPath,
                        Status = ddFile.Status,
                        PageNr = ddFile.PageNr,
                        Size = ddFile.Size,
                        UploadPercent = ddFile.UploadPercent
                    });
                }

            }
            else if (parentFile != null && (ddFile.Action == "Split" || ddFile.Action == "SplitByBarcode"))
            {
                // A split is starting. The target is the top-level row its parts will go under:
                // the ReferedFile of a nested parent, otherwise the parent itself.
                PdfFile file = null;
                if (parentFile.Parent != null)
                    file = parentFile.ReferedFile;
                else
                    file = parentFile;

                // Parts from an earlier split of the same file are removed. The grid is
                // resynchronized while the list is empty, before the row is collapsed.
                if (file.InnerFiles?.Count > 0)
                {
                    file.InnerFiles?.Clear();
                    radGridView1.TableElement.SynchronizeRows(true, true);
                    radGridView1.VirtualGridElement.TableElement.SynchronizeRows(true, true);
                }

                // The marker is set on the entry found in ddFiles. The value "Spliting" is what
                // the next branch looks for when the split ends.
                PdfFile f2 = getFile(ddFiles, file);
                f2.Action = "Spliting";
                f2.Status = "uploading";
                radGridView_Collapse(file);
            }
            else if (parentFile != null && parentFile.Action == "Spliting")
            {
                // The split has ended, successfully or not. The target row loses its marker, and
                // its parts are shown by the expand at the end.
                PdfFile file = null;
                if (parentFile.Parent != null)
                    file = parentFile.ReferedFile;
                else
                    file = parentFile;

                PdfFile f = getFile(ddFiles, file);
                f.Action = String.Empty;
                // A status that starts with "Error" is kept. For example, "Error: timeout" is
                // shown on the parent row, while "Finished" or null leaves the status empty.
                f.Status = ddFile.Status != null && ddFile.Status.StartsWith("Error") ? ddFile.Status : String.Empty;
                isexapand = true;
            }
            else if (parentFile != null)
            {
                // This is a result under a parent. If its DocumentId already appears as a row or a
                // part, that entry takes the new values in place.
                PdfFile fd = getFile(ddFiles, ddFile);
                if (fd != null)
                {
                    fd.JobId = ddFile.JobId;
                    fd.DocumentId = ddFile.DocumentId;
                    fd.FullPath = ddFile.FullPath;
                    fd.Action = ddFile.Action;
                    fd.Name = ddFile.Name;
                    fd.Status = ddFile.Status;
                    fd.Size = ddFile.Size;
                    fd.PageNr = ddFile.PageNr;
                    fd.UploadPercent = ddFile.UploadPercent;
                }
                else if (string.Equals(ddFile.Action, "Image", StringComparison.OrdinalIgnoreCase))
                {
                    // An image result replaces the part it was made from. The result's ReferedFile
                    // gives that part's DocumentId. parentFile is moved up to the top-level row,
                    // and the expand at the end uses this new value.
                    if (parentFile.Parent != null)
                        parentFile = parentFile.Parent;

                    fd = getFile(ddFiles, parentFile);

                    PdfFile f = null;

                    // If several parts share that DocumentId, the last one found is removed. If
                    // none match, the result is only added.
                    foreach (PdfFile f1 in fd.InnerFiles)
                    {
                        if (f1.DocumentId == ddFile.ReferedFile.DocumentId)
                        {
                            f = f1;
                        }
                    }

                    if (f != null)
                    {
                        fd.InnerFiles.Remove(f);
                    }

                    fd.InnerFiles.Add(ddFile);
                    isexapand = true;
                }
                else
                {
                    // A run's further results without an id of their own (barcodes, a job flow's
                    // documents) are listed beside its first one, which took the run's row.
                    getFile(ddFiles, parentFile.Parent ?? parentFile).InnerFiles.Add(ddFile);
                    isexapand = true;
                }
            }
            // As in UpdateDdFiles, every call ends with a full resynchronization, and exceptions
            // during it are ignored.
            radGridView1.RowCount = ddFiles.Count;
            try
            {
                radGridView1.TableElement.SynchronizeRows(true, true);
                radGridView1.VirtualGridElement.TableElement.SynchronizeRows(true, true);
            }
            catch
            { }
            // The expanded row is the top-level row: the ReferedFile of a nested parent, otherwise
            // the parent itself.
            if (isexapand)
            {
                PdfFile file = null;
                if (parentFile.Parent != null)
                    file = parentFile.ReferedFile;
                else
                    file = parentFile;
                radGridView_RowExpand(file);
            }
        }

        /// <summary>
        /// Collapses the grid row at the index of the first top-level row with the file's
        /// DocumentId, if that row is expanded. A file found only among the parts has no row index,
        /// so nothing happens.
        /// </summary>
        private void radGridView_Collapse(PdfFile pdffile)
        {
            int count = 0;
            foreach (PdfFile f in ddFiles)
            {
                if (f.DocumentId == pdffile.DocumentId)
                {
                    if (radGridView1.VirtualGridElement.IsRowExpanded(count))
                    {
                        try
                        {
                            radGridView1.VirtualGridElement.CollapseRow(count);
                        }
                        catch
                        { }
                    }
                    break;
                }
                count++;
            }
        }

        /// <summary>
        /// Collapsing and then expanding the file's row makes RowExpanding read its current number
        /// of parts. A row with no parts list is left alone, and errors from the grid are ignored.
        /// </summary>
        private void radGridView_RowExpand(PdfFile pdffile)
        {
            int count = 0;
            foreach (PdfFile f in ddFiles)
            {
                if (f.DocumentId == pdffile.DocumentId)
                {
                    if (ddFiles[count].InnerFiles != null)
                    {
                        try
                        {
                            radGridView1.VirtualGridElement.CollapseRow(count);
                            radGridView1.VirtualGridElement.ExpandRow(count);
                        }
                        catch
                        { }
                    }

                    break;
                }
                count++;
            }
        }

        /// <summary>
        /// Collapses every expanded row, using the ddFiles indexes as grid row indexes.
        /// </summary>
        private void radGridView_CollapseAll()
        {
            int count = 0;
            foreach (PdfFile f in ddFiles)
            {
                if (radGridView1.VirtualGridElement.IsRowExpanded(count))
                    radGridView1.VirtualGridElement.CollapseRow(count);

                count++;
            }
        }

       


        /// <summary>
        /// Hooks up the grid's cell-value callback and sets one column for each name in
        /// columnNames.
        /// </summary>
        private void CreateHeader(RadVirtualGrid grid)
        {
            grid.CellValueNeeded += new VirtualGridCellValueNeededEventHandler(radGridView1_CellValueNeeded);
            grid.ColumnCount = columnNames.Length;
        }






        /// <summary>
        /// Writes an edited cell back to the ddFiles row at the grid's row index, choosing the
        /// field by the column's name. Columns not named here are ignored.
        /// </summary>
        private void radGridView1_CellValuePushed(object sender, VirtualGridCellValuePushedEventArgs e)
        {
            try
            {
                string columnName = columnNames[e.ColumnIndex];
                switch (columnName)
                {
                    case "Name":
                        ddFiles[e.RowIndex].Name = e.Value.ToString();
                        break;
                    case "Action":
                        ddFiles[e.RowIndex].Action = e.Value.ToString();
                        break;
                    case "Status":
                        ddFiles[e.RowIndex].Status = e.Value.ToString();
                        break;
                    case "PageNr":
                        // The numeric columns expect the pushed value to already be an int. A
                        // wrong type, a null value or a bad Guid throws, and the catch drops the
                        // edit without any message.
                        ddFiles[e.RowIndex].PageNr = (int)e.Value;
                        break;
                    case "Size":
                        ddFiles[e.RowIndex].Size = (int)e.Value;
                        break;
                    case "UploadPercent":
                        ddFiles[e.RowIndex].UploadPercent = (int)e.Value;
                        break;
                    case "DocumentId":
                        ddFiles[e.RowIndex].DocumentId = System.Guid.Parse(e.Value.ToString());
                        break;
                }
            }
            catch (Exception) { }
        }
    }
}
