public partial class ResultBOB
{
    protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divTransactionStatus;
}
