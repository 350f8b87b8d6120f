CREATE TABLE BankRequest (sBankCode VARCHAR(10), sTxnRefNo VARCHAR(50), iRequestType INT, sFromCustId VARCHAR(50),
    sGroupId VARCHAR(50), bResponseRecd BOOLEAN, sResponseCode VARCHAR(10));

CREATE PROCEDURE stp_GetBankRequestDetails(strBankCode VARCHAR(10), strTxnRefNo VARCHAR(50), strUnused VARCHAR(50))
    SELECT * FROM BankRequest WHERE sBankCode = strBankCode AND sTxnRefNo = strTxnRefNo;

CREATE PROCEDURE stp_PGCheckIfBOBRequestProcessed(strBankCode VARCHAR(10), strTxnRefNo VARCHAR(50), strFromCustID VARCHAR(50),
    strGroupID VARCHAR(50), iReqType INT, bUnused BOOLEAN)
    SELECT bResponseRecd, sResponseCode, sTxnRefNo FROM BankRequest WHERE sBankCode = strBankCode AND sTxnRefNo = strTxnRefNo
        AND sFromCustId = strFromCustID AND sGroupId = strGroupID AND iRequestType = iReqType;
