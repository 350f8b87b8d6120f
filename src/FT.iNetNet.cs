/*
 * Logs selected fields of a bank's response to the "PG" log, then returns a short readable summary
 * of the same fields.
 */
using System.Collections.Specialized;
namespace FT.iNetNet
{
    public class CommonMethods
    {
        public static string ProcessBankResponse(string strPage, string strBankCode, NameValueCollection nv, string strReferrer)
        {
            // Keys missing from the collection come back as null and are written as empty text.
            FT.LogWriter.WriteLog(strPage, "ProcessBankResponse", strBankCode + "\t" + nv["msgId"] + "\t" + nv["TransactionId"] + "\t"
                + nv["BlockTranNum"] + "\t" + nv["rescode"] + "\t" + strReferrer, "PG");
            return "TransactionId " + nv["TransactionId"] + ", BlockTranNum " + nv["BlockTranNum"] + ", response code " + nv["rescode"];
        }
    }
}
