/*
 * Checks files against the type each operation needs, builds the grid's right-click menu and the
 * tray icon menu, and handles dropping files onto the grid. The grid handlers share one walk over
 * the virtual grid's selected region. A top-level row index i points at the form's ddFiles[i]. A
 * child row index j points at the parent entry's InnerFiles[j]. The handlers collect names, paths
 * or new PdfFile objects and then save, open, thumbnail, duplicate, remove or merge them.
 * IsProcessAllowable adds each rejected path to the shared inValidFiles list, and the merge
 * handler clears that list before and after reporting it through raiseMessages.
 */
using WelvoTec;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfApp.Model;
using Telerik.WinControls.Data;
using Telerik.WinControls;
using System.Resources;
using Valbetra.Common.AiLogging;
using log4net;
using log4net.Config;
using AutoUpdaterDotNET;

namespace PdfApp
{
    public partial class MainForm : RadForm
    {
        /// <summary>
        /// Returns whether a path suits the named operation. The option is lowercased first, so the
        /// merge handler's "Merge" lands on the "merge" case. Paths for "optimize" and for any
        /// option not listed reach the final return true unchecked. "converttopdf" accepts the
        /// listed source types, and every other listed option needs a ".pdf" extension. Example:
        /// ("Report.DOCX", "ConvertToPdf") gives ".docx", which is in the list, so it passes.
        /// ("scan.png", "split") gives ".png", which fails the PDF check, and the path is recorded
        /// as invalid.
        /// </summary>
        bool IsProcessAllowable(string pdfFilePath, string option)
        {
            switch (option.ToLower())
            {
                case "optimize":
                    break;
                case "converttopdf":
                    // These are the source types accepted for conversion to PDF. A path passes if
                    // its extension is any one of them.
                    var sourceTypes = new[] { ".csv", ".doc", ".docx", ".xls", ".xlsx", ".txt", ".htm", ".html", ".xml", ".png", ".jpeg", ".jpg", ".gif",
                ".tiff",
                ".bmp",
                ".ppt",
                ".pptx",
                ".jb2",
                ".jp2",
                ".jpx",
                ".pbm"  };
                    // The list entries are lowercase and carry the leading dot, because Validate
                    // compares them with the lowercased Path.GetExtension result.
                    return Validate(sourceTypes, pdfFilePath, "Please select document files for generating Image");
                case "convertfrompdf":
                    return ValidatePDF(pdfFilePath, "Please select a PDF files for processing OCR");
                case "pdfa":
                    return ValidatePDF(pdfFilePath, "Please select a PDF files for processing PDFA");
                case "stamp":
                    return ValidatePDF(pdfFilePath, "Please select a PDF files for processing Stamp");
                case "image":
                    return ValidatePDF(pdfFilePath, "Please select PDF files for generating Image");
                case "extract":
                    return ValidatePDF(pdfFilePath, "Please select a PDF files for Extracting");
                case "split":
                    return ValidatePDF(pdfFilePath, "Please select a PDF files for Spliting");
                case "readbarcode":
                    return ValidatePDF(pdfFilePath, "Please select a PDF files for processing Barcode");
                case "merge":
                    return ValidatePDF(pdfFilePath, "Please select a PDF files for processing Barcode");
                case "splitbybarcode":
                    return ValidatePDF(pdfFilePath, "Please select a PDF files for processing Split by barcode");
                case "swissqrcode":
                    return ValidatePDF(pdfFilePath, "Please select a PDF files for processing Swiss QR bill");
                default:
                    break;

            }
            // Reached only through the two break cases, "optimize" and default, so these options
            // never add anything to inValidFiles.
            return true;
        }
        /// <summary>
        /// A path passes when its last extension is ".pdf". "scan.pdf.bak" yields ".bak" and fails,
        /// and so does a path with no extension, because GetExtension returns an empty string for
        /// it.
        /// </summary>
        private bool ValidatePDF(string pdfFilePath, string msg)
        {
            // The lowercased extension is checked, so ".PDF" and ".pdf" are treated the same.
            if (Path.GetExtension(pdfFilePath).ToLower() == ".pdf")
            {
                return true;
            }
            else
            {
                // The rejected path is kept with the InValidPdf kind so the caller can report it
                // after the loop. The merge handler does this through raiseMessages.
                inValidFiles.Add(new InValidFile(pdfFilePath, InValidFileType.InValidPdf));
                return false;
            }
        }
        /// <summary>
        /// Tries each allowed extension in turn and returns true on the first match. If none
        /// matches, the path is recorded once with the InValidDocument kind, which keeps
        /// document-type failures apart from the PDF failures that ValidatePDF records.
        /// </summary>
        private bool Validate(string[] fileType, string pdfFilePath, string msg)
        {
            foreach (var extension in fileType)
            {
                if (Path.GetExtension(pdfFilePath).ToLower() == extension)
                {
                    return true;
                }
            }
            inValidFiles.Add(new InValidFile(pdfFilePath, InValidFileType.InValidDocument));
            return false;
        }

        /// <summary>
        /// Builds the action list in a fixed order: the built-in action names from the enum, one
        /// empty-text entry, the names of the job flows fetched from the job client, and "New
        /// Action/Job" last. Because the method is async void, a caller cannot await it. The fetch
        /// is wrapped in try/catch so its failure cannot escape as an unobserved exception.
        /// </summary>
        public async void ReloadActions()
        {
            List<string> actions = new List<string>();
            actions.Add(ValbetraActionActionType.ConvertImageToPDF.ToString());
            actions.Add(ValbetraActionActionType.OcrPdf.ToString());
            actions.Add(ValbetraActionActionType.ConvertPdfToPDFA.ToString());
            actions.Add(ValbetraActionActionType.StampPdf.ToString());
            actions.Add(ValbetraActionActionType.GeneratePdfImage.ToString());
            actions.Add(ValbetraActionActionType.PdfMergeByFilesEx.ToString());
            actions.Add(ValbetraActionActionType.ExtractRange.ToString());
            actions.Add(ValbetraActionActionType.SplitRange.ToString());
            actions.Add(ValbetraActionActionType.ExtractAllPageBarcodes.ToString());
            actions.Add(ValbetraActionActionType.SplitByBarCode.ToString());
            // This empty-text entry is the one that radDropDownList1_VisualListItemFormatting
            // draws as a disabled divider between the built-in actions and the job flows.
            actions.Add("");

            //add jobconfig names
            try
            {
                // The job flow names are appended in the order the client returns them, after the
                // divider.
                var res = await WelvoTec.Valbetra.Instance.JobClient.GetJobFlowsAsync(correlationId: null);
                foreach (var jobConfig in res)
                {
                    actions.Add(jobConfig.Name);
                }
            }
            catch (Exception ex)
            {
                // On failure the method logs the message to both loggers and goes on. The list
                // then holds only the built-in actions, the divider and the final entry.
                _logger.Error("ReloadActions Exception  -> " + ex.Message);
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec MainForm ReloadActions Exception   " + ex.Message);
            }
            // Added after the try/catch, so it comes last whether or not the fetch succeeded.
            actions.Add("New Action/Job");
        }

        /// <summary>
        /// Formats each visible item of the drop-down list. An item with empty text becomes a thin,
        /// disabled, white divider with a 2-pixel horizontal line. Visual items can be reused for
        /// other entries as the list scrolls. The else branch therefore clears the local line
        /// settings, so a reused item does not keep a divider's line.
        /// </summary>
        private void radDropDownList1_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            RadListVisualItem visualItem = args.VisualItem;

            if (visualItem != null)
            {
                // Empty text is the only marker for a divider, so a real entry must never have
                // empty text.
                if (visualItem.Text == "")
                {
                    visualItem.Enabled = false;
                    visualItem.ShowHorizontalLine = true;
                    visualItem.HorizontalLineWidth = 2;
                    visualItem.UseDefaultDisabledPaint = false;
                    visualItem.StretchVertically = false;
                    visualItem.BackColor = Color.White;
                    // Gives the divider a fixed height of 10 instead of a normal item's height.
                    visualItem.Size = new Size(0, 10);
                }
                else
                {
                    visualItem.ResetValue(LightVisualElement.ShowHorizontalLineProperty, Telerik.WinControls.ValueResetFlags.Local);
                    visualItem.ResetValue(LightVisualElement.HorizontalLineWidthProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
            }
        }

        /// <summary>
        /// Grid column setup is delegated to CreateHeader for radGridView1.
        /// </summary>
        private void InitGrid()
        {
            CreateHeader(radGridView1);
        }
        /// <summary>
        /// Builds the tray icon's context menu. The red "Drag And Drop" item has no Click handler,
        /// so it only shows text. The Start and Stop items are kept in the SvcMenuStart and
        /// SvcMenuStop fields, so code outside this method can reach them after the menu is built.
        /// </summary>
        private void InitNotifyIcon()
        {
            // The tray menu gives "Valbetra Service" a submenu with Start and Stop.
            iconContextMenu = new RadContextMenu();

            RadMenuItem intro = new RadMenuItem("Drag And Drop");
            intro.ForeColor = Color.Red;
            RadMenuItem svcMenu = new RadMenuItem("Valbetra Service");
            SvcMenuStart = new RadMenuItem("Start");
            SvcMenuStart.Click += iconMenu_SvcStart;
            SvcMenuStop = new RadMenuItem("Stop");
            SvcMenuStop.Click += iconMenu_SvcStop;
            svcMenu.Items.Add(SvcMenuStart);
            svcMenu.Items.Add(SvcMenuStop);

            iconContextMenu.Items.Add(intro);
            iconContextMenu.Items.Add(svcMenu);
        }
        /// <summary>
        /// Builds the grid's context menu and wires each item to its handler. The display order
        /// comes from the Items.Add calls, not from the order of creation: Delete, Copy, Merge,
        /// Thumbnail, Open File, Download. Merge and Thumbnail are kept in fields, so other code
        /// can reach those items later.
        /// </summary>
        private void InitGridMenu()
        {
            gridContextMenu = new RadContextMenu();

            RadMenuItem menuDelete = new RadMenuItem("Delete");
            menuDelete.Click += deleteMenu_Click;
            RadMenuItem menuCopy = new RadMenuItem("Copy");
            menuCopy.Click += copyMenu_Click;
            _menuMerge = new RadMenuItem("Merge");
            _menuMerge.Click += menuMerge_Click;
            RadMenuItem menuOpenFile = new RadMenuItem("Open File");
            menuOpenFile.Click += openFileContext_Click;
            menuThumbnail = new RadMenuItem("Thumbnail");
            menuThumbnail.Click += menuThumbnail_Click;
            RadMenuItem menuDownload = new RadMenuItem("Download");
            menuDownload.Click += menuDownload_Click;

            gridContextMenu.Items.Add(menuDelete);
            gridContextMenu.Items.Add(menuCopy);
            gridContextMenu.Items.Add(_menuMerge);
            gridContextMenu.Items.Add(menuThumbnail);
            gridContextMenu.Items.Add(menuOpenFile);
            gridContextMenu.Items.Add(menuDownload);
        }
        /// <summary>
        /// Offers to save a copy of each selected file. First it collects (display name, source
        /// path) pairs using the shared selection walk. Then it shows one save dialog per pair,
        /// with the display name proposed as the file name.
        /// </summary>
        void menuDownload_Click(object sender, EventArgs e)
        {
            try
            {
                VirtualGridSelection gridSelection = radGridView1.Selection;
                // Pairs each display name with its source path; two files may share a name.
                List<KeyValuePair<string, string>> fileSaveNameMapping = new List<KeyValuePair<string, string>>();
                // With no rows in the grid there is nothing to select, so the user is asked to
                // drop files instead.
                if (radGridView1.RowCount > 0)
                {
                    bool IsRowsSelected = false;
                    // Walks every row of the view that holds the selected region. At hierarchy
                    // level 0, row i is taken to be ddFiles[i], so the grid's row order must match
                    // the order of ddFiles.
                    for (int i = 0; i < gridSelection.SelectedRegion.ViewInfo.RowCount; i++)
                    {
                        if (gridSelection.RowContainsSelection(i, gridSelection.SelectedRegion.ViewInfo))
                        {
                            IsRowsSelected = true;
                            if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel == 0)
                            {
                                fileSaveNameMapping.Add(new KeyValuePair<string, string>(ddFiles[i].Name, ddFiles[i].FullPath));
                            }
                            else if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel > 0 && gridSelection.SelectedRegion.ViewInfo.ParentRowIndex > -1)
                            {
                                // At a child level, the parent's InnerFiles are each tested
                                // against the parent's child view. The break that follows ends the
                                // outer loop, so one pass covers all selected child rows of that
                                // parent.
                                for (int j = 0; j < ddFiles[gridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles.Count; j++)
                                {
                                    if (gridSelection.RowContainsSelection(j, radGridView1.VirtualGridElement.MasterViewInfo.GetChildViewInfo(gridSelection.SelectedRegion.ViewInfo.ParentRowIndex)))
                                    {
                                        fileSaveNameMapping.Add(new KeyValuePair<string, string>(ddFiles[gridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles[j].Name, ddFiles[gridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles[j].FullPath));
                                    }

                                }
                                break;
                            }
                        }
                    }
                    // Fallback when the walk found nothing: the current child row is used. The
                    // test is CurrentRowIndex > 0, so a current row at index 0 is not picked up
                    // here. Example: current row 2 under parent 1 yields ddFiles[1].InnerFiles[2]
                    // when that parent has more than 2 inner files.
                    if (fileSaveNameMapping.Count < 1 && gridSelection.CurrentRowIndex > 0 && gridSelection.CurrentViewInfo != null && gridSelection.CurrentViewInfo.ParentRowIndex > -1)
                    {
                        // The null and Count checks keep the index inside the parent's InnerFiles
                        // before it is read.
                        if (ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles != null && ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles.Count > gridSelection.CurrentRowIndex)
                        {
                            IsRowsSelected = true;
                            fileSaveNameMapping.Add(new KeyValuePair<string, string>(ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles[gridSelection.CurrentRowIndex].Name, ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles[gridSelection.CurrentRowIndex].FullPath));
                        }
                    }
                    // Each file gets its own dialog. Cancelling one dialog skips only that file,
                    // and File.Copy with overwrite true replaces a target that already exists.
                    foreach (var fileName in fileSaveNameMapping)
                    {
                        using (var saveDialog = new SaveFileDialog())
                        {
                            saveDialog.FileName = fileName.Key;
                            if (saveDialog.ShowDialog(this) == DialogResult.OK)
                                File.Copy(fileName.Value, saveDialog.FileName, true);
                        }
                    }
                    // The hint appears only when neither the walk nor the fallback marked a row. A
                    // selection whose files were all cancelled shows no message.
                    if (!IsRowsSelected)
                        RadMessageBox.Show(this, "Please select files for action");
                }
                else
                {
                    RadMessageBox.Show(this, "Please drag & drop files.");
                }

            }
            catch (Exception ex)
            {
                // Any failure ends the whole action. The full exception goes to the log4net logger
                // and only its message goes to the AI log, and the user is not told.
                _logger.Error(string.Format("menuDownload_Click Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec MainForm menuDownload_Click Exception  " + ex.Message);
            }
        }
        /// <summary>
        /// Duplicates the selected entries with copyPdfFileObject. Top-level copies are appended to
        /// ddFiles, and child copies are appended to their parent's InnerFiles. After each selected
        /// row, the grid's RowCount is reset to ddFiles.Count and the rows are resynchronized, so
        /// new top-level rows appear at the end.
        /// </summary>
        void copyMenu_Click(object sender, EventArgs e)
        {
            try
            {
                VirtualGridSelection gridSelection = radGridView1.Selection;
                if (radGridView1.RowCount > 0)
                {
                    bool IsRowsSelected = false;
                    for (int i = 0; i < gridSelection.SelectedRegion.ViewInfo.RowCount; i++)
                    {
                        if (gridSelection.RowContainsSelection(i, gridSelection.SelectedRegion.ViewInfo))
                        {
                            IsRowsSelected = true;
                            if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel == 0)
                            {
                                ddFiles.Add(copyPdfFileObject(ddFiles[i]));
                            }
                            else if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel > 0 && gridSelection.SelectedRegion.ViewInfo.ParentRowIndex > -1)
                            {
                                if (gridSelection.HasSelection && gridSelection.CurrentRowIndex > -1)
                                {
                                    // For child rows, every index from MinRowIndex to MaxRowIndex
                                    // inclusive is copied without testing each row. Example: a
                                    // span from row 1 to row 3 copies rows 1, 2 and 3.
                                    for (int j = gridSelection.MinRowIndex; j <= gridSelection.MaxRowIndex; j++)
                                    {
                                        PdfFile pdfFile = copyPdfFileObject(ddFiles[gridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles[j]);
                                        ddFiles[gridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles.Add(pdfFile);
                                    }
                                }
                                break;
                            }
                        }
                        // The virtual grid shows as many rows as RowCount says, so the count must
                        // follow ddFiles or appended copies would not appear.
                        radGridView1.RowCount = ddFiles.Count;
                        // Errors from SynchronizeRows are swallowed, so a failed refresh does not
                        // stop the copy or the success message.
                        try
                        {
                            radGridView1.TableElement.SynchronizeRows(true, true);
                            radGridView1.VirtualGridElement.TableElement.SynchronizeRows(true, true);
                        }
                        catch { }
                    }
                    if (!IsRowsSelected)
                        RadMessageBox.Show(this, "Please select files for action");
                    else
                        RadMessageBox.Show(this, "Successfully Copied");
                }
                else
                {
                    RadMessageBox.Show(this, "Please drag && drop files.");
                }
                // The selection is cleared after every run, including the no-rows case, so the
                // next menu action starts with a fresh selection.
                radGridView1.VirtualGridElement.Selection.ClearSelection();
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("copyMenu_Click Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec MainForm copyMenu_Click Exception  " + ex.Message);

            }
        }
        /// <summary>
        /// Builds a new PdfFile from an existing one. It gets a fresh DocumentId so it can be told
        /// apart from its source. All other listed fields are assigned directly, and InnerFiles is
        /// assigned rather than rebuilt. JobId is not among the copied fields.
        /// </summary>
        private PdfFile copyPdfFileObject(PdfFile pdffile)
        {
            return new PdfFile
            {
                Action = pdffile.Action,
                DocumentId = Guid.NewGuid(),
                FullPath = pdffile.FullPath,
                InnerFiles = pdffile.InnerFiles,
                Name = pdffile.Name,
                PageNr = pdffile.PageNr,
                Parent = pdffile.Parent,
                ReferedFile = pdffile.ReferedFile,
                Size = pdffile.Size,
                Status = pdffile.Status,
                UploadPercent = pdffile.UploadPercent
            };
        }
        /// <summary>
        /// Opens each selected file through Helper.OpenAnyDoc. It uses the same selection walk and
        /// current-row fallback as the download handler, but collects only full paths.
        /// </summary>
        void openFileContext_Click(object sender, EventArgs e)
        {
            try
            {
                VirtualGridSelection gridSelection = radGridView1.Selection;
                List<string> strPath = new List<string>();
                if (radGridView1.RowCount > 0)
                {
                    bool IsRowsSelected = false;
                    for (int i = 0; i < gridSelection.SelectedRegion.ViewInfo.RowCount; i++)
                    {
                        if (gridSelection.RowContainsSelection(i, gridSelection.SelectedRegion.ViewInfo))
                        {
                            IsRowsSelected = true;
                            if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel == 0)
                            {
                                strPath.Add(ddFiles[i].FullPath);
                            }
                            else if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel > 0 && gridSelection.SelectedRegion.ViewInfo.ParentRowIndex > -1)
                            {
                                for (int j = 0; j < ddFiles[gridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles.Count; j++)
                                {
                                    if (gridSelection.RowContainsSelection(j, radGridView1.VirtualGridElement.MasterViewInfo.GetChildViewInfo(gridSelection.SelectedRegion.ViewInfo.ParentRowIndex)))
                                    {
                                        strPath.Add(ddFiles[gridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles[j].FullPath);
                                    }

                                }
                                break;
                            }
                        }
                    }
                    if (strPath.Count < 1 && gridSelection.CurrentRowIndex > 0 && gridSelection.CurrentViewInfo != null && gridSelection.CurrentViewInfo.ParentRowIndex > -1)
                    {
                        if (ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles != null && ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles.Count > gridSelection.CurrentRowIndex)
                        {
                            IsRowsSelected = true;
                            strPath.Add(ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles[gridSelection.CurrentRowIndex].FullPath);
                        }
                    }
                    // Files open one after another in selection order. If one call throws, the
                    // catch below ends the loop, and the later files are not opened.
                    foreach (var str in strPath)
                        Helper.OpenAnyDoc(str, false);
                    if (!IsRowsSelected)
                        RadMessageBox.Show(this, "Please select files for action");
                }
                else
                {
                    RadMessageBox.Show(this, "Please drag && drop files.");
                }

            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("openFileContext_Click Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec MainForm openFileContext_Click Exception  " + ex.Message);
            }
        }
        /// <summary>
        /// Creates a thumbnail for each selected file, using the same selection walk and fallback
        /// as the open handler. Each file is read whole into memory and passed, with a temporary
        /// PdfFile that holds only Name and FullPath, to Helper.CallCreateThumbnailImage.
        /// </summary>
        async void menuThumbnail_Click(object sender, EventArgs e)
        {
            try
            {
                VirtualGridSelection gridSelection = radGridView1.Selection;
                List<string> strPath = new List<string>();
                if (radGridView1.RowCount > 0)
                {
                    bool IsRowsSelected = false;
                    for (int i = 0; i < gridSelection.SelectedRegion.ViewInfo.RowCount; i++)
                    {
                        if (gridSelection.RowContainsSelection(i, gridSelection.SelectedRegion.ViewInfo))
                        {
                            IsRowsSelected = true;
                            if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel == 0)
                            {
                                strPath.Add(ddFiles[i].FullPath);
                            }
                            else if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel > 0 && gridSelection.SelectedRegion.ViewInfo.ParentRowIndex > -1)
                            {
                                for (int j = 0; j < ddFiles[gridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles.Count; j++)
                                {
                                    if (gridSelection.RowContainsSelection(j, radGridView1.VirtualGridElement.MasterViewInfo.GetChildViewInfo(gridSelection.SelectedRegion.ViewInfo.ParentRowIndex)))
                                    {
                                        strPath.Add(ddFiles[gridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles[j].FullPath);
                                    }

                                }
                                break;
                            }
                        }
                    }
                    if (strPath.Count < 1 && gridSelection.CurrentRowIndex > 0 && gridSelection.CurrentViewInfo != null && gridSelection.CurrentViewInfo.ParentRowIndex > -1)
                    {
                        if (ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles != null && ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles.Count > gridSelection.CurrentRowIndex)
                        {
                            IsRowsSelected = true;
                            strPath.Add(ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles[gridSelection.CurrentRowIndex].FullPath);
                        }
                    }
                    foreach (var f in strPath)
                    {
                        PdfFile pdfFile = new PdfFile
                        {
                            Name = Path.GetFileName(f),
                            FullPath = f
                        };

                        // The calls are awaited one at a time, so thumbnails are made in sequence.
                        // The try/catch lies outside the loop, so a failing file stops the rest.
                        await Helper.CallCreateThumbnailImage(pdfFile, File.ReadAllBytes(f), true, false);
                    }

                    if (!IsRowsSelected)
                        RadMessageBox.Show(this, "Please select files for action");
                }
                else
                {
                    RadMessageBox.Show(this, "Please drag && drop files.");
                }

            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("menuThumbnail_Click Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec MainForm menuThumbnail_Click  " + ex.Message);
            }
        }
        /// <summary>
        /// Removes the selected entries from ddFiles or from a parent's InnerFiles. All rows are
        /// collapsed first. The indexes are walked from high to low, so each RemoveAt only shifts
        /// entries the loop has already passed.
        /// </summary>
        void deleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                radGridView_CollapseAll();
                VirtualGridSelection gridSelection = radGridView1.Selection;
                if (radGridView1.RowCount > 0)
                {
                    for (int i = gridSelection.SelectedRegion.ViewInfo.RowCount; i > -1; i--)
                    {
                        if (gridSelection.RowContainsSelection(i, gridSelection.SelectedRegion.ViewInfo))
                        {
                            if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel == 0)
                            {
                                // An entry without inner files is removed by index. One with inner
                                // files has its children removed one by one, from last to first,
                                // before the entry itself is removed.
                                if (ddFiles[i].InnerFiles == null)
                                {
                                    ddFiles.RemoveAt(i);
                                }
                                else if (ddFiles[i].InnerFiles != null)
                                {
                                    for (int j = ddFiles[i].InnerFiles.Count - 1; j > -1; j--)
                                    {
                                        ddFiles[i].InnerFiles.RemoveAt(j);
                                    }
                                    ddFiles.Remove(ddFiles[i]);
                                }
                            }
                            else if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel > 0 && gridSelection.SelectedRegion.ViewInfo.ParentRowIndex > -1)
                            {
                                // Child rows are also walked downward. After each removal the
                                // parent row is collapsed and expanded again, so its child view is
                                // rebuilt from the shortened InnerFiles.
                                for (int j = ddFiles[gridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles.Count; j > -1; j--)
                                {
                                    if (gridSelection.RowContainsSelection(j, radGridView1.VirtualGridElement.MasterViewInfo.GetChildViewInfo(gridSelection.SelectedRegion.ViewInfo.ParentRowIndex)))
                                    {
                                        ddFiles[gridSelection.SelectedRegion.ViewInfo.ParentRowIndex].InnerFiles.RemoveAt(j);
                                        radGridView1.TableElement.CollapseRow(gridSelection.SelectedRegion.ViewInfo.ParentRowIndex);
                                        radGridView1.TableElement.ExpandRow(gridSelection.SelectedRegion.ViewInfo.ParentRowIndex);
                                    }
                                }
                                // Child rows belong to a single parent view, so the outer loop
                                // ends once that parent is done.
                                break;
                            }
                        }
                    }
                }
                // This runs whether or not anything was removed, so the grid's row count always
                // ends equal to ddFiles.Count. A failed resynchronization is ignored.
                radGridView1.RowCount = ddFiles.Count;
                try
                {
                    radGridView1.VirtualGridElement.TableElement.SynchronizeRows();
                }
                catch
                {
                }
                // Both the selected regions and the element's selection are cleared, so stale
                // indexes from before the removal are not reused.
                radGridView1.Selection.ClearSelectedRegions();
                radGridView1.VirtualGridElement.Selection.ClearSelection();
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("deleteMenu_Click Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec MainForm deleteMenu_Click  " + ex.Message);

            }
        }
        /// <summary>
        /// Each click creates a new ProfileControl and asks it to start the processing service.
        /// Nothing is kept between clicks.
        /// </summary>
        void iconMenu_SvcStart(object sender, EventArgs e)
        {
            var profileControl = new ProfileControl();
            profileControl.StartProcessService();
        }
        /// <summary>
        /// Like the start handler, this uses a fresh ProfileControl and asks it to stop the
        /// service.
        /// </summary>
        void iconMenu_SvcStop(object sender, EventArgs e)
        {
            var profileControl = new ProfileControl();
            profileControl.StopProcessService();
        }
        /// <summary>
        /// Merges the selected files. inValidFiles is cleared first, so the report covers only this
        /// run. Each selected path is checked with the "Merge" option, and each passing path
        /// becomes a new PdfFile that carries the current job id, the row's DocumentId and the size
        /// read from disk. If at least one file passes, IsProcessing is set and RunActions runs the
        /// "Merge" action on the list. raiseMessages then reports the rejected files, and the list
        /// is cleared again.
        /// </summary>
        void menuMerge_Click(object sender, EventArgs e)
        {
            try
            {
                List<PdfFile> newDdFiles = new List<PdfFile>();
                inValidFiles.Clear();
                VirtualGridSelection gridSelection = radGridView1.Selection;
                if (radGridView1.RowCount > 0)
                {
                    bool IsRowsSelected = false;
                    for (int i = 0; i < gridSelection.SelectedRegion.ViewInfo.RowCount; i++)
                    {
                        if (gridSelection.RowContainsSelection(i, gridSelection.SelectedRegion.ViewInfo))
                        {
                            IsRowsSelected = true;
                            if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel == 0)
                            {
                                IsRowsSelected = true;
                                // The grid row's DocumentId is reused for the merge input so
                                // results can be tied back to the row.
                                // Entries that fail the PDF check are left out of the merge but
                                // still count as selected.
                                if (IsProcessAllowable(ddFiles[i].FullPath, "Merge"))
                                {
                                    PdfFile pdfFile = new PdfFile
                                    {
                                        JobId = WorkingSet.Instance.CurrentJobId,
                                        DocumentId = ddFiles[i].DocumentId,
                                        FullPath = ddFiles[i].FullPath,
                                        Name = ddFiles[i].Name,
                                        Size = (int)new System.IO.FileInfo(ddFiles[i].FullPath).Length
                                    };
                                    newDdFiles.Add(pdfFile);
                                }
                            }
                            else if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel > 0 && gridSelection.SelectedRegion.ViewInfo.ParentRowIndex > -1)
                            {
                                // i is set to the parent's row index so the child lookups below
                                // can use ddFiles[i]. The break that follows ends the outer loop
                                // anyway.
                                i = gridSelection.SelectedRegion.ViewInfo.ParentRowIndex;
                                if (gridSelection.HasSelection && gridSelection.CurrentRowIndex > -1)
                                {
                                    // As in the copy handler, every child index from MinRowIndex
                                    // to MaxRowIndex is taken. Each one is checked individually
                                    // against the PDF rule.
                                    for (int j = gridSelection.MinRowIndex; j <= gridSelection.MaxRowIndex; j++)
                                    {
                                        IsRowsSelected = true;
                                        if (IsProcessAllowable(ddFiles[i].InnerFiles[j].FullPath, "Merge"))
                                        {
                                            PdfFile pdfFile = new PdfFile
                                            {
                                                JobId = WorkingSet.Instance.CurrentJobId,
                                                DocumentId = ddFiles[i].InnerFiles[j].DocumentId,
                                                FullPath = ddFiles[i].InnerFiles[j].FullPath,
                                                Name = ddFiles[i].InnerFiles[j].Name,
                                                Size = (int)new System.IO.FileInfo(ddFiles[i].InnerFiles[j].FullPath).Length
                                            };
                                            newDdFiles.Add(pdfFile);
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                    if (!IsRowsSelected)
                        RadMessageBox.Show(this, "Please select files for action");
                    else
                    {
                        // If every selected file failed the check, no merge runs, and the user
                        // sees only what raiseMessages reports.
                        if (newDdFiles.Count > 0)
                        {
                            IsProcessing = true;
                            RunActions(newDdFiles, "Merge", null);
                        }

                    }
                }
                else
                {
                    RadMessageBox.Show(this, "Please drag && drop files.");
                }
                // raiseMessages also runs in the no-selection and no-rows branches. In those
                // branches inValidFiles was just cleared, so there is nothing for it to report.
                raiseMessages();
                inValidFiles.Clear();
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("menuMerge_Click Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec MainForm menuMerge_Click " + ex.Message);

            }

        }
        /// <summary>
        /// Accepts a drag only when it carries a file drop and rejects any other data. All rows are
        /// collapsed as soon as a drag enters the grid.
        /// </summary>
        void radGridView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
            radGridView_CollapseAll();
        }

        /// <summary>
        /// A hovered ribbon tab turns dark red. The leave handler below decides whether that color
        /// stays.
        /// </summary>
        void ribbonTab_MouseHover(object sender, EventArgs e)
        {
            var ribbonTab = (RibbonTab)sender;
            ribbonTab.BackColor = Color.DarkRed;
        }
        /// <summary>
        /// Only a tab that is not selected goes back to transparent, so the selected tab keeps its
        /// highlight after the pointer leaves.
        /// </summary>
        void ribbonTab_Mouseleave(object sender, EventArgs e)
        {
            var ribbonTab = (RibbonTab)sender;
            if (!ribbonTab.IsSelected)
                ribbonTab.BackColor = Color.Transparent;
        }
        private void ribbonTab_ResetBack()
        {
        }

        /// <summary>
        /// Turns the dropped paths into new PdfFile entries. Each one gets the current job id, a
        /// fresh DocumentId and the size read from disk, with PageNr 0, empty Status and
        /// UploadPercent 0. The local ddFiles list hides the form's field of the same name, and it
        /// is passed to UpdateData.
        /// </summary>
        private void radGridView1_DragDrop(object sender, DragEventArgs e)
        {
            List<PdfFile> ddFiles = new List<PdfFile>();
            // FileDrop data gives full paths. Each file's size is read from disk; a dropped folder
            // is no file and is left out.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            for (int i = 0; i < files.Length; i++)
            {
                // Folders are skipped, so dropping only folders passes an empty list to
                // UpdateData.
                if (Directory.Exists(files[i]))
                    continue;
                ddFiles.Add(new PdfFile
                {
                    JobId = WorkingSet.Instance.CurrentJobId,
                    DocumentId = Guid.NewGuid(),
                    FullPath = files[i],
                    Name = Path.GetFileName(files[i]),
                    PageNr = 0,
                    Size = (int)new System.IO.FileInfo(files[i]).Length,
                    Status = "",
                    UploadPercent = 0
                });
            }
            UpdateData(ddFiles, true, null);
        }

    }
}
