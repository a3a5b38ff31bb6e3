/*
 * Sets up Windows Explorer right-click menus for a set of document and image types and registers a
 * shell extension assembly for COM. Main looks for a -SetContextMenu flag followed by an install
 * folder. It clears the two static verb trees (Direct and App) from HKEY_CLASSES_ROOT, then
 * registers the extension DLL in that folder through SharpShell's RegAsm helper, choosing 64- or
 * 32-bit registration by the operating system. SetFileExplorerContext writes the same verb trees
 * that DeleteRegKeys removes, pointing each command at the executable and icon in the folder.
 * UnInstallShellExtension reverses the DLL registration.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using SharpShell.Helpers;

namespace SelvoVel
{
    /// <summary>
    /// Static entry point plus registry helpers; it holds no state, so each method depends only on
    /// its path argument and the registry.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Scans the arguments for the menu flag; any other argument is ignored, and the process
        /// exit code does not reflect whether registration succeeded.
        /// </summary>
        static void Main(string[] args)
        {
            // Guards the loop; with no arguments at all the loop simply runs zero times and
            // nothing is touched.
            if (args != null)
            {
                // Count() is the LINQ extension and gives the same value as args.Length here, so
                // the bound matches the Length check below.
                for (var i = 0; i < args.Count(); i++)
                {
                    // This is a prefix test, so "-SetContextMenuX" also matches; a second
                    // occurrence later in the list repeats the delete-and-register sequence.
                    if (args[i].StartsWith("-SetContextMenu"))
                    {
                        // The install folder must be the very next argument; if the flag is last,
                        // path is null and registration is skipped further down.
                        var path = i + 1 < args.Length ? args[i + 1] : null;
                        // Skips the consumed folder argument so a folder name that happens to
                        // start with the flag text is not treated as another flag.
                        i += 1;
                        // Old static menu keys are removed first so the extension DLL registered
                        // next is not joined by leftover verbs; this runs even when path is null.
                        DeleteRegKeys();
                        // The bool result is discarded, so a null or empty path or a failed RegAsm
                        // run ends the program silently.
                        InstallShellExtension(path);
                    }
                }


            }

        }
        /// <summary>
        /// Removes both the "ValbetraDirect" and "ValbetraApp" menu trees under "*" and "Folder".
        /// RegistryKey.DeleteSubKey throws if the key still has subkeys, so each tree is removed
        /// deepest first: "command", then the verb, then its "shell", then the root. Keep that
        /// order when adding or renaming entries.
        /// </summary>
        private static void DeleteRegKeys()
        {
            // Every delete passes false for throwOnMissingSubKey, so absent keys are skipped and a
            // partly removed tree can be cleared again on a later run.
            try
            {
                // The 5_merge entries are deleted here although SetFileExplorerContext never
                // creates them; when absent they are simply skipped.
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\5_converttopdf\command", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\5_converttopdf", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\5_merge\command", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\5_merge", false);

                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\4_ocr\command",
                    false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\4_ocr", false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\3_page\command", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\3_page",
                    false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\2_page\command", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\2_page",
                    false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\1_page\command", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\1_page",
                    false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage\shell", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage", false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\3_page\command", false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\3_page", false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\2_page\command", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\2_page",
                    false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\1_page\command", false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\1_page", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\2_splitrecurring\shell",
                    false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\2_splitrecurring", false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraDirect\shell\1_optimize\shell\2_print\command", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\1_optimize\shell\2_print",
                    false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\1_optimize\shell\1_max\command",
                    false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\1_optimize\shell\1_max", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\1_optimize\shell", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell\1_optimize", false);

                // The Direct "shell" container and root can only go after all five verb subtrees
                // above are gone; any verb added to the create side needs its delete listed before
                // these two lines.
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect\shell", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraDirect", false);

                // The Folder entries are a separate two-level tree, command first then the verb
                // key.
                Registry.ClassesRoot.DeleteSubKey(@"Folder\shell\ValbetraDirect\command", false);
                Registry.ClassesRoot.DeleteSubKey(@"Folder\shell\ValbetraDirect", false);

                // The App menu is flat: each verb has just a command child, so eight pairs are
                // removed before its shell container.
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\8_extract\command",
                    false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\8_extract", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\7_split\command",
                    false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\7_split", false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraApp\shell\6_createimage\command", false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraApp\shell\6_createimage", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\5_stamp\command",
                    false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\5_stamp", false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraApp\shell\4_pdfa\command", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\4_pdfa", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\3_ocr\command",
                    false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\3_ocr", false);
                Registry.ClassesRoot.DeleteSubKey(
                    @"*\shell\ValbetraApp\shell\2_converttopdf\command", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\2_converttopdf",
                    false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\1_optimize\command",
                    false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell\1_optimize", false);

                // Reaching these lines needs every App verb above to be deleted; an exception
                // earlier anywhere in the try ends the method here with the rest of the keys still
                // present.
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp\shell", false);
                Registry.ClassesRoot.DeleteSubKey(@"*\shell\ValbetraApp", false);
                // Last step of the method; the empty catch after it discards any exception, so
                // callers get no signal of partial removal.
                Registry.ClassesRoot.DeleteSubKey(@"Folder\shell\ValbetraApp\command", false);
                Registry.ClassesRoot.DeleteSubKey(@"Folder\shell\ValbetraApp", false);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes both static cascading menus under "*" (all files) and "Folder"; path is the
        /// install folder without a trailing separator, since "\\" plus a file name is appended to
        /// it for every icon and command.
        /// </summary>
        private static void SetFileExplorerContext(string path)
        {
            // The Folder keys get only an AppliesTo filter and an empty command subkey; no MUIVerb
            // or command line is set on them.
            var key = Registry.ClassesRoot.CreateSubKey(@"Folder\shell\ValbetraApp");
            // AppliesTo holds a Windows Search query on System.FileName; this list includes *.pdf,
            // unlike the ConvertToPDF filters further down.
            key.SetValue("AppliesTo", "System.FileName:\"*.doc\" OR System.FileName:\"*.docx\" OR System.FileName:\"*.xls\" OR System.FileName:\"*.xlsx\" OR System.FileName:\"*.txt\" OR System.FileName:\"*.htm\" OR System.FileName:\"*.html\" OR System.FileName:\"*.xml\" OR System.FileName:\"*.png\" OR System.FileName:\"*.jpeg\" OR System.FileName:\"*.jpg\" OR System.FileName:\"*.gif\" OR System.FileName:\"*.tiff\" OR System.FileName:\"*.bmp\" OR System.FileName:\"*.ppt\" OR System.FileName:\"*.pptx\" OR System.FileName:\"*.jb2\" OR System.FileName:\"*.jp2\" OR System.FileName:\"*.jpx\" OR System.FileName:\"*.pbm\" OR System.FileName:\"*.pdf\"");

            // The returned key is not used; the call only makes sure the command subkey exists.
            key = Registry.ClassesRoot.CreateSubKey(@"Folder\shell\ValbetraApp\command");

            // Root of the App cascade for files; an empty SubCommands value together with the
            // "shell" subkey created next is what makes Explorer show the child verbs as a
            // submenu.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp");
            key.SetValue("MUIVerb", "Valbetra App");
            // "Single" limits the menu to one selected item, matching the single "%1" placeholder
            // used by every command below.
            key.SetValue("MultiSelectModel", "Single");
            key.SetValue("AppliesTo", "System.FileName:\"*.doc\" OR System.FileName:\"*.docx\" OR System.FileName:\"*.xls\" OR System.FileName:\"*.xlsx\" OR System.FileName:\"*.txt\" OR System.FileName:\"*.htm\" OR System.FileName:\"*.html\" OR System.FileName:\"*.xml\" OR System.FileName:\"*.png\" OR System.FileName:\"*.jpeg\" OR System.FileName:\"*.jpg\" OR System.FileName:\"*.gif\" OR System.FileName:\"*.tiff\" OR System.FileName:\"*.bmp\" OR System.FileName:\"*.ppt\" OR System.FileName:\"*.pptx\" OR System.FileName:\"*.jb2\" OR System.FileName:\"*.jp2\" OR System.FileName:\"*.jpx\" OR System.FileName:\"*.pbm\" OR System.FileName:\"*.pdf\"");
            key.SetValue("icon", path + "\\valbetra.ico");
            key.SetValue("SubCommands", "");

            // Container for the submenu verbs; Explorer lists sibling verb keys by name, so the
            // numeric prefixes (1_ to 8_) set the menu order.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell");

            // Optimize is shown for every listed type including PDF, which here comes first in the
            // filter.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\1_optimize");
            key.SetValue("MUIVerb", "Optimize");
            key.SetValue("MultiSelectModel", "Single");
            key.SetValue("icon", path + "\\valbetra.ico");
            // Same extensions as the root filter, just in another order, so Optimize appears
            // wherever the App menu does.
            key.SetValue("AppliesTo", "System.FileName:\"*.pdf\" OR System.FileName:\"*.doc\" OR System.FileName:\"*.docx\" OR System.FileName:\"*.xls\" OR System.FileName:\"*.xlsx\" OR System.FileName:\"*.txt\" OR System.FileName:\"*.htm\" OR System.FileName:\"*.html\" OR System.FileName:\"*.xml\" OR System.FileName:\"*.png\" OR System.FileName:\"*.jpeg\" OR System.FileName:\"*.jpg\" OR System.FileName:\"*.gif\" OR System.FileName:\"*.tiff\" OR System.FileName:\"*.bmp\" OR System.FileName:\"*.ppt\" OR System.FileName:\"*.pptx\" OR System.FileName:\"*.jb2\" OR System.FileName:\"*.jp2\" OR System.FileName:\"*.jpx\" OR System.FileName:\"*.pbm\"");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\1_optimize\command");
            // The default value is the command line; with path C:\Tools and a selected file
            // C:\in\a.pdf, Explorer runs the executable under C:\Tools with "C:\in\a.pdf" as the
            // first argument and -optimize as the second, and each verb below differs only in that
            // final switch.
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -optimize");

            // ConvertToPDF is offered only for non-PDF inputs: its filter is the full list minus
            // *.pdf.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\2_converttopdf");
            key.SetValue("MUIVerb", "ConvertToPDF");
            key.SetValue("AppliesTo", "System.FileName:\"*.doc\" OR System.FileName:\"*.docx\" OR System.FileName:\"*.xls\" OR System.FileName:\"*.xlsx\" OR System.FileName:\"*.txt\" OR System.FileName:\"*.htm\" OR System.FileName:\"*.html\" OR System.FileName:\"*.xml\" OR System.FileName:\"*.png\" OR System.FileName:\"*.jpeg\" OR System.FileName:\"*.jpg\" OR System.FileName:\"*.gif\" OR System.FileName:\"*.tiff\" OR System.FileName:\"*.bmp\" OR System.FileName:\"*.ppt\" OR System.FileName:\"*.pptx\" OR System.FileName:\"*.jb2\" OR System.FileName:\"*.jp2\" OR System.FileName:\"*.jpx\" OR System.FileName:\"*.pbm\"");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\2_converttopdf\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -converttopdf");

            // This and the four verbs after it are PDF-only, so on a .docx the App submenu shows
            // just Optimize and ConvertToPDF.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\3_ocr");
            key.SetValue("MUIVerb", "OCR");
            key.SetValue("AppliesTo", "System.FileName:\"*.pdf\"");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\3_ocr\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -ocr");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\4_pdfa");
            key.SetValue("MUIVerb", "PdfA");
            key.SetValue("AppliesTo", "System.FileName:\"*.pdf\"");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\4_pdfa\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -pdfa");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\5_stamp");
            key.SetValue("MUIVerb", "Stamp");
            key.SetValue("AppliesTo", "System.FileName:\"*.pdf\"");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\5_stamp\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -stamp");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\6_createimage");
            key.SetValue("MUIVerb", "CreateImage");
            key.SetValue("AppliesTo", "System.FileName:\"*.pdf\"");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\6_createimage\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -createimage");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\7_split");
            key.SetValue("MUIVerb", "Split");
            key.SetValue("AppliesTo", "System.FileName:\"*.pdf\"");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\7_split\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -split");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\8_extract");
            key.SetValue("MUIVerb", "Extract");
            key.SetValue("AppliesTo", "System.FileName:\"*.pdf\"");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraApp\shell\8_extract\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -extract");

            // direct
            key = Registry.ClassesRoot.CreateSubKey(@"Folder\shell\ValbetraDirect");
            key.SetValue("AppliesTo", "System.FileName:\"*.doc\" OR System.FileName:\"*.docx\" OR System.FileName:\"*.xls\" OR System.FileName:\"*.xlsx\" OR System.FileName:\"*.txt\" OR System.FileName:\"*.htm\" OR System.FileName:\"*.html\" OR System.FileName:\"*.xml\" OR System.FileName:\"*.png\" OR System.FileName:\"*.jpeg\" OR System.FileName:\"*.jpg\" OR System.FileName:\"*.gif\" OR System.FileName:\"*.tiff\" OR System.FileName:\"*.bmp\" OR System.FileName:\"*.ppt\" OR System.FileName:\"*.pptx\" OR System.FileName:\"*.jb2\" OR System.FileName:\"*.jp2\" OR System.FileName:\"*.jpx\" OR System.FileName:\"*.pbm\" OR System.FileName:\"*.pdf\"");

            key = Registry.ClassesRoot.CreateSubKey(@"Folder\shell\ValbetraDirect\command");

            // Root of the Direct cascade; it has the same filter, single-select model and
            // SubCommands submenu setup as the App root above.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect");
            key.SetValue("MUIVerb", "Valbetra Direct");
            key.SetValue("MultiSelectModel", "Single");
            key.SetValue("AppliesTo", "System.FileName:\"*.doc\" OR System.FileName:\"*.docx\" OR System.FileName:\"*.xls\" OR System.FileName:\"*.xlsx\" OR System.FileName:\"*.txt\" OR System.FileName:\"*.htm\" OR System.FileName:\"*.html\" OR System.FileName:\"*.xml\" OR System.FileName:\"*.png\" OR System.FileName:\"*.jpeg\" OR System.FileName:\"*.jpg\" OR System.FileName:\"*.gif\" OR System.FileName:\"*.tiff\" OR System.FileName:\"*.bmp\" OR System.FileName:\"*.ppt\" OR System.FileName:\"*.pptx\" OR System.FileName:\"*.jb2\" OR System.FileName:\"*.jp2\" OR System.FileName:\"*.jpx\" OR System.FileName:\"*.pbm\" OR System.FileName:\"*.pdf\"");
            key.SetValue("icon", path + "\\valbetra.ico");
            key.SetValue("SubCommands", "");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell");

            // Created before 1_optimize, yet it still appears last, because menu order follows the
            // key names and not the order in which they are written.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\5_converttopdf");
            key.SetValue("MUIVerb", "ConvertToPdf");
            key.SetValue("AppliesTo", "System.FileName:\"*.doc\" OR System.FileName:\"*.docx\" OR System.FileName:\"*.xls\" OR System.FileName:\"*.xlsx\" OR System.FileName:\"*.txt\" OR System.FileName:\"*.htm\" OR System.FileName:\"*.html\" OR System.FileName:\"*.xml\" OR System.FileName:\"*.png\" OR System.FileName:\"*.jpeg\" OR System.FileName:\"*.jpg\" OR System.FileName:\"*.gif\" OR System.FileName:\"*.tiff\" OR System.FileName:\"*.bmp\" OR System.FileName:\"*.ppt\" OR System.FileName:\"*.pptx\" OR System.FileName:\"*.jb2\" OR System.FileName:\"*.jp2\" OR System.FileName:\"*.jpx\" OR System.FileName:\"*.pbm\"");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\5_converttopdf\command");
            // The switches in this tree carry a "direct" marker (-direct_converttopdf here) so the
            // executable can tell them apart from the App verbs of the same name.
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -direct_converttopdf");

            // A nested cascade: SubCommands on this verb plus its own "shell" key make Max and
            // Print a second-level submenu.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\1_optimize");
            key.SetValue("MUIVerb", "Optimize");
            key.SetValue("AppliesTo", "System.FileName:\"*.pdf\" OR System.FileName:\"*.doc\" OR System.FileName:\"*.docx\" OR System.FileName:\"*.xls\" OR System.FileName:\"*.xlsx\" OR System.FileName:\"*.txt\" OR System.FileName:\"*.htm\" OR System.FileName:\"*.html\" OR System.FileName:\"*.xml\" OR System.FileName:\"*.png\" OR System.FileName:\"*.jpeg\" OR System.FileName:\"*.jpg\" OR System.FileName:\"*.gif\" OR System.FileName:\"*.tiff\" OR System.FileName:\"*.bmp\" OR System.FileName:\"*.ppt\" OR System.FileName:\"*.pptx\" OR System.FileName:\"*.jb2\" OR System.FileName:\"*.jp2\" OR System.FileName:\"*.jpx\" OR System.FileName:\"*.pbm\"");
            key.SetValue("icon", path + "\\valbetra.ico");
            key.SetValue("SubCommands", "");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\1_optimize\shell");

            // The leaf verbs have no AppliesTo of their own; they are reached only through their
            // parent, whose filter already limits where they appear.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\1_optimize\shell\1_max");
            key.SetValue("MUIVerb", "Max");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\1_optimize\shell\1_max\command");
            // The variant is encoded in the switch, so Max and Print share the executable and
            // differ only in the suffix (_max, _print).
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -optimize_direct_max");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\1_optimize\shell\2_print");
            key.SetValue("MUIVerb", "Print");
            key.SetValue("icon", path + "\\valbetra.ico");


            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\1_optimize\shell\2_print\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -optimize_direct_print");



            // PDF-only third-level menu; the page counts 1 to 3 are fixed in the key names and
            // switches, e.g. "2 page" launches -split_direct_recurring_2.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\2_splitrecurring");
            key.SetValue("MUIVerb", "Split Recurring");
            key.SetValue("AppliesTo", "System.FileName:\"*.pdf\"");
            key.SetValue("icon", path + "\\valbetra.ico");
            key.SetValue("SubCommands", "");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\2_splitrecurring\shell");

            // Submenu order comes from the 1_page to 3_page key names, matching the displayed
            // numbers.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\1_page");
            key.SetValue("MUIVerb", "1 page");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\1_page\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -split_direct_recurring_1");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\2_page");
            key.SetValue("MUIVerb", "2 page");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\2_page\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -split_direct_recurring_2");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\3_page");
            key.SetValue("MUIVerb", "3 page");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\2_splitrecurring\shell\3_page\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -split_direct_recurring_3");



            // Same shape as Split Recurring, but the switches end in _afterpage_N; adding a page
            // count means a new N_page key with its own command, plus matching deletes in
            // DeleteRegKeys.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage");
            key.SetValue("MUIVerb", "Split After Page");
            key.SetValue("AppliesTo", "System.FileName:\"*.pdf\"");
            key.SetValue("icon", path + "\\valbetra.ico");
            key.SetValue("SubCommands", "");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage\shell");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\1_page");
            key.SetValue("MUIVerb", "1 page");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\1_page\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -split_direct_afterpage_1");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\2_page");
            key.SetValue("MUIVerb", "2 page");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\2_page\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -split_direct_afterpage_2");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\3_page");
            key.SetValue("MUIVerb", "3 page");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\3_splitafterpage\shell\3_page\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -split_direct_afterpage_3");

            // Plain PDF-only verb with no submenu; the OCR verb in the App tree uses the -ocr
            // switch instead of -direct_ocr.
            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\4_ocr");
            key.SetValue("MUIVerb", "OCR");
            key.SetValue("AppliesTo", "System.FileName:\"*.pdf\"");
            key.SetValue("icon", path + "\\valbetra.ico");

            key = Registry.ClassesRoot.CreateSubKey(@"*\shell\ValbetraDirect\shell\4_ocr\command");
            key.SetValue("", "\"" + path + "\\Valbetra.exe\" \"%1\" -direct_ocr");

        }
        /// <summary>
        /// Registers the extension DLL in the install folder for COM and returns RegAsm's success
        /// flag; Main calls it right after clearing the static menu keys.
        /// </summary>
        public static bool InstallShellExtension(string path)
        {
            // Null or empty input returns false before any registration is tried, which is the
            // path taken when the flag has no folder after it.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            // Only a folder is expected; passing the DLL's full path would double the file name.
            path = path + "\\ValbetraSharpShell.dll";
            var regAsm = new RegAsm();
            // Is64BitOperatingSystem reflects the OS, not the current process, so a 32-bit process
            // on 64-bit Windows still uses the 64-bit registration.
            return Environment.Is64BitOperatingSystem ? regAsm.Register64(path, true) : regAsm.Register32(path, true);
        }
        /// <summary>
        /// Mirror of InstallShellExtension: it builds the same DLL path and removes that
        /// registration, returning RegAsm's result.
        /// </summary>
        public static bool UnInstallShellExtension(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            path = path + "\\ValbetraSharpShell.dll";
            var regAsm = new RegAsm();
            // It uses the same OS bitness test as the install path, so on a given machine it
            // targets the same registration that InstallShellExtension created.
            return Environment.Is64BitOperatingSystem ? regAsm.Unregister64(path) : regAsm.Unregister32(path);
        }

    }
}
