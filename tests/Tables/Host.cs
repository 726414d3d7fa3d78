using System.Windows.Forms;

namespace Tests.Tables
{
    /// <summary>
    /// Clipboard content as other programs put it there.
    /// </summary>
    static class Host
    {
        /// <summary>
        /// Puts a spreadsheet selection on the clipboard: the HTML Format header, then the page with
        /// the table.
        /// </summary>
        public static void CopyTable(string table)
        {
            string html = "<html>\r\n<head><meta http-equiv=Content-Type content=\"text/html; charset=utf-8\"></head>\r\n"
                + "<body link=\"#0563C1\">\r\n<table border=0 cellpadding=0 cellspacing=0>\r\n<!--StartFragment-->\r\n"
                + table + "\r\n<!--EndFragment-->\r\n</table>\r\n</body>\r\n</html>";
            string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{0:D10}\r\nEndFragment:{1:D10}\r\n";
            int start = string.Format(header, 0, 0).Length;
            Clipboard.SetData("HTML Format", string.Format(header, start, start + html.Length) + html);
        }
    }
}
