<%@ Page Language="C#" Inherits="ResultBOB" %>
<form id="Form1" runat="server">
    <div id="divTransactionStatus" runat="server"></div>
</form>
