/*
 * Declares an empty base page class and a logger that appends tab-separated lines to a per-module
 * file under the App_Data folder.
 */
using System;
using System.IO;
namespace FT
{
    public class BasePageUI : System.Web.UI.Page
    {
    }

    public class LogWriter
    {
        public static void WriteLog(string strPage, string strMethod, string strMessage, string strModule)
        {
            string strFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
            // Does nothing if the folder already exists, so it is safe to call on every write.
            Directory.CreateDirectory(strFolder);
            // The module name picks the file; for example, "PG" goes to App_Data/PG.log.
            File.AppendAllText(Path.Combine(strFolder, strModule + ".log"),
                DateTime.Now + "\t" + strPage + "\t" + strMethod + "\t" + strMessage + Environment.NewLine);
        }
    }
}
