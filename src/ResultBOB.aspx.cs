/*
 * Shows the result of a BOB bank payment when the page is first opened with a query string. It
 * reads TxnRefNo and RequestType and looks up the matching bank request. It then polls the
 * database until the bank's response is recorded or a configured number of attempts runs out. A
 * row that arrives is mapped into a name-value collection, and the shared response processor's
 * HTML fills the status div. Errors are logged and their message is shown as text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;
using FT;
using FT.iNetNet;
using FT.GenericBL;
using Microsoft.Practices.EnterpriseLibrary.Data;
public partial class ResultBOB : FT.BasePageUI
{
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!(this.IsPostBack))
        {
            try
            {
                if (Request.QueryString.Count >0)
                {
                    FT.LogWriter.WriteLog(@"ResultBOB.aspx", @"Page_Load", Convert.ToString(Request.UrlReferrer), "PG");
                    string sTxnRefNo = Convert.ToString(Request.QueryString["TxnRefNo"]);
                    string sRequestType = Convert.ToString(Request.QueryString["RequestType"]);
                    //check if Request is already processed...
                    DataSet dsBankRequestDetails = GetBOBBankRequestDetails(sTxnRefNo,sRequestType);
                    // Tables.Count is above zero only when a poll saw bResponseRecd true, so
                    // Rows[0] exists here; when no response arrives, nothing is rendered.
                    if (dsBankRequestDetails != null && dsBankRequestDetails.Tables.Count > 0 )
                    {
                        NameValueCollection nv = new NameValueCollection();
                        nv["rescode"] = Convert.ToString(dsBankRequestDetails.Tables[0].Rows[0]["sResponseCode"]);
                        nv["BlockTranNum"] = Convert.ToString(dsBankRequestDetails.Tables[0].Rows[0]["sTxnRefNo"]);
                        nv["TransactionId"] = Convert.ToString(dsBankRequestDetails.Tables[0].Rows[0]["sTxnRefNo"]);
                        // The message id is "17" followed by the raw request type, for example
                        // "17N".
                        nv["msgId"] = "17" + sRequestType;
                        divTransactionStatus.InnerHtml = FT.iNetNet.CommonMethods.ProcessBankResponse("ResultBOB.aspx", "BOB", nv, Convert.ToString(Request.UrlReferrer));
                    }
                }
            }
            catch (Exception ex)
            {
                FT.LogWriter.WriteLog(@"ResultBOB.aspx", @"Page_Load", ex.ToString(), "PG");
                // InnerText encodes the message instead of rendering it as markup.
                divTransactionStatus.InnerText = ex.Message;
            }
        }
    }   

    private System.Data.DataSet GetBOBBankRequestDetails(string strTxnRefNo,string strRequestType)
    {
        System.Data.DataSet dsBankRequestDetails = new System.Data.DataSet();
        try
        {
            Database pgDatabase = DatabaseFactory.CreateDatabase(GenericConfigManager.PG_CONN_STRING, true);

            System.Data.DataTable dtBankRequestDetails = pgDatabase.ExecuteDataSet("stp_GetBankRequestDetails", 
                "BOB", strTxnRefNo , "").Tables[0];
            // With no matching request row there is no polling, and the empty DataSet from above
            // is returned.
            if (dtBankRequestDetails != null && dtBankRequestDetails.Rows.Count > 0)
            {
                string strFromCustID = Convert.ToString(dtBankRequestDetails.Rows[0]["sFromCustId"]);
                string strGroupID = Convert.ToString(dtBankRequestDetails.Rows[0]["sGroupId"]);
                // "N" maps to type 3; any other value, including null or empty, maps to 2.
                int iRequestType = 2;
                if (strRequestType == "N")
                {
                    iRequestType = 3;
                }
                int iMaxCheckCount = FT.GenericBL.PGConfigManager.PG_BOB_REQUEST_DBPOLL_COUNT;
                // A configured count of zero or less skips the loop, so an empty DataSet is
                // returned.
                for (int iCheck = 1; iCheck <= iMaxCheckCount; iCheck++)
                {
                    dsBankRequestDetails = pgDatabase.ExecuteDataSet("stp_PGCheckIfBOBRequestProcessed", "BOB", strTxnRefNo, strFromCustID,
                         strGroupID, iRequestType, false);

                    if (dsBankRequestDetails != null && dsBankRequestDetails.Tables.Count > 0 && dsBankRequestDetails.Tables[0].Rows.Count > 0)
                    {
                        bool isResponseRecvd = Convert.ToBoolean(dsBankRequestDetails.Tables[0].Rows[0]["bResponseRecd"]);
                        if (isResponseRecvd)
                        {
                            break;
                        }
                    }
                    // This resets the DataSet so that after the last unanswered attempt the caller
                    // gets a set with no tables rather than a row without a response.
                    dsBankRequestDetails = new System.Data.DataSet();
                    // The request thread blocks here, so the worst-case wait is about the count
                    // times this interval.
                    System.Threading.Thread.Sleep(FT.GenericBL.PGConfigManager.PG_BOB_REQUEST_SLEEP_INTERVAL);
                }
            }
        }
        catch (Exception exp)
        {
            FT.LogWriter.WriteLog("ResultBOB.aspx", "GetBOBBankRequestDetails", exp.ToString(), "PG");
            // The bare throw keeps the stack trace, and Page_Load's handler then shows the
            // message.
            throw;
        }
        return dsBankRequestDetails;
    }

}
