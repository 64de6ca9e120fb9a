using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TalbeRel
{
    /// <summary>
    /// General helpers: text files, folder copy, the backup trailer, the browser and fonts.
    /// </summary>
    public class CommonTools
    {
        public static void DirectoryCopy(string sourceDir, string destDir, bool copySubDirs)
        {
            try
            {
                Utilities.FolderCopy(new DirectoryInfo(sourceDir), new DirectoryInfo(destDir), "*", "*", true, copySubDirs ? int.MaxValue : 1);
            }
            catch
            {
            }
        }

        public static byte[] GetHeaderLengthInt32(int length)
        {
            return BitConverter.GetBytes(length);
        }

        public static int GetHeaderLengthInt32(byte[] fourBytes)
        {
            return BitConverter.ToInt32(fourBytes, 0);
        }

        public static string GetPaymentUrl(int kind, string extra)
        {
            return Utilities.defaultUrl + "/subscribe.htm?kind=" + kind + "&course=" + Uri.EscapeDataString(Utilities.courseId) + (extra == null ? "" : "&" + extra);
        }

        public static void OpenURLByBrowser(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch
            {
                Utilities.g_AnneMessageBox.ShowMsg(Utilities.productName, "Browser", "Please open " + url + " in your browser.", "info");
            }
        }

        public static string ReadTextFile(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }

        public static void WriteTextFile(string path, string content)
        {
            File.WriteAllText(path, content, Encoding.UTF8);
        }

        /// <summary>
        /// A list grid: whole rows selected one at a time, columns filling the width, no row
        /// headers and no added or deleted rows.
        /// </summary>
        public static void SetListGrid(DataGridView grid, bool readOnly)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = readOnly;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.BackgroundColor = System.Drawing.Color.White;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// Gives an answer box a font no smaller than the localized explanations need.
        /// </summary>
        public static void SetControlFontBySize(Control c)
        {
            float size = Math.Max(c.Font.Size, 12f);
            c.Font = new System.Drawing.Font(c.Font.FontFamily, size, c.Font.Style);
        }
    }
}
