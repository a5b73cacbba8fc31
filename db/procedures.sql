-- Stored procedures the program calls (CommandType.StoredProcedure). Every parameter defaults to NULL.

CREATE PROCEDURE ARRECEIPTRECORD
  @Action varchar(500) = NULL, @AR_ReceiptNo varchar(500) = NULL, @PInvoiceNo varchar(500) = NULL, @Cust_Code varchar(500) = NULL, @Cust_Name
  varchar(500) = NULL, @Settlement_Mode varchar(500) = NULL, @Received_Date datetime = NULL, @Cash_Amt varchar(500) = NULL, @CrCard_Amt varchar(500) =
  NULL, @Cheque_Amt varchar(500) = NULL, @Credit_Amt varchar(500) = NULL, @Transfer_Amt varchar(500) = NULL, @ACR varchar(500) = NULL, @Member_Credit
  varchar(500) = NULL, @MemParty_Credit varchar(500) = NULL, @Staff_Credit varchar(500) = NULL, @Paid_Coupon varchar(500) = NULL, @Loyality_Card
  varchar(500) = NULL, @Wallet varchar(500) = NULL, @Offer varchar(500) = NULL, @PAYTM varchar(500) = NULL, @GPAY varchar(500) = NULL, @PHONEPE
  varchar(500) = NULL, @UPI varchar(500) = NULL, @AmazonPay varchar(500) = NULL, @BharatPe varchar(500) = NULL, @Advance_Amt varchar(500) = NULL, @VAT
  varchar(500) = NULL, @Round_Value varchar(500) = NULL, @PaymentDue varchar(500) = NULL, @PaymentDueDate datetime = NULL, @BDueDays int = NULL,
  @BillDueDate datetime = NULL, @Status varchar(500) = NULL, @ReconStatus varchar(500) = NULL, @POS_Code varchar(500) = NULL, @DPOS varchar(500) = NULL,
  @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @Type varchar(500) = NULL, @DR varchar(500) = NULL, @CR
  varchar(500) = NULL, @SPReturn varchar(500) = NULL, @CNNo varchar(500) = NULL, @CNAmt varchar(500) = NULL
AS
BEGIN
  INSERT INTO APOS_AR_CustSettlement(AR_ReceiptNo,Type,POS_Code,Session,Location,Firm,Cust_Code,Cust_Name,PInvoiceNo,Settlement_Mode,Received_Date,Cash_Amt,CrCard_Amt,Cheque_Amt,Transfer_Amt,ACR,Member_Credit,MemParty_Credit,Staff_Credit,Loyality_Card,Paid_Coupon,PAYTM,GPAY,PHONEPE,UPI,AmazonPay,BharatPe,DR,CR,SPReturn,ReconStatus,DPOS,Credit_Amt,Status,Wallet,Offer,VAT,Round_Value,Advance_Amt,PaymentDue,PaymentDueDate,BDueDays,BillDueDate,CNNo,CNAmt)
  VALUES(@AR_ReceiptNo,@Type,@POS_Code,@Session,@Location,@Firm,@Cust_Code,@Cust_Name,@PInvoiceNo,@Settlement_Mode,@Received_Date,@Cash_Amt,@CrCard_Amt,@Cheque_Amt,@Transfer_Amt,@ACR,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Loyality_Card,@Paid_Coupon,@PAYTM,@GPAY,@PHONEPE,@UPI,@AmazonPay,@BharatPe,@DR,@CR,@SPReturn,@ReconStatus,@DPOS,@Credit_Amt,@Status,@Wallet,@Offer,@VAT,@Round_Value,@Advance_Amt,@PaymentDue,@PaymentDueDate,@BDueDays,@BillDueDate,@CNNo,@CNAmt);
END
GO
CREATE PROCEDURE ASBILL
  @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @Date datetime = NULL, @result int = NULL OUTPUT
AS
BEGIN
  -- The day end runs this before IAUTOSTOCK writes the date's rows: an item that moved gets its row here.
  INSERT INTO AUTO_STOCK(Item_Code,StockDate,Location,Firm,Session) SELECT DISTINCT s.Item_Code,@Date,@Location,@Firm,@Session FROM APOS_Billing s
    WHERE s.Location=@Location AND s.Session=@Session AND s.Firm=@Firm AND s.Date=@Date AND NOT EXISTS (SELECT 1 FROM AUTO_STOCK a WHERE a.Item_Code=s.Item_Code AND a.StockDate=@Date AND a.Location=@Location AND a.Firm=@Firm);
  UPDATE AUTO_STOCK SET Issued=(SELECT ISNULL(SUM(CAST(s.Quantity AS float)),0) FROM APOS_Billing s WHERE s.Item_Code=AUTO_STOCK.Item_Code AND s.Location=AUTO_STOCK.Location AND s.Session=@Session AND s.Firm=@Firm AND s.Date=@Date),
    SaleValue=(SELECT ISNULL(SUM(CAST(s.NetAmount AS float)),0) FROM APOS_Billing s WHERE s.Item_Code=AUTO_STOCK.Item_Code AND s.Location=AUTO_STOCK.Location AND s.Session=@Session AND s.Firm=@Firm AND s.Date=@Date)
  WHERE StockDate=@Date AND Location=@Location AND Firm=@Firm;
  SET @result = 1;
END
GO
CREATE PROCEDURE ASCREDIT
  @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @Date datetime = NULL, @result int = NULL OUTPUT
AS
BEGIN
  -- AUTO_STOCK keeps no column for this movement; nothing to post.
  SET @result = 1;
END
GO
CREATE PROCEDURE ASORDER
  @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @Date datetime = NULL, @result int = NULL OUTPUT
AS
BEGIN
  -- AUTO_STOCK keeps no column for this movement; nothing to post.
  SET @result = 1;
END
GO
CREATE PROCEDURE ASPURCHASE
  @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @PEDATE datetime = NULL, @result int = NULL OUTPUT
AS
BEGIN
  INSERT INTO AUTO_STOCK(Item_Code,StockDate,Location,Firm,Session) SELECT DISTINCT s.Item_Code,@PEDATE,@Location,@Firm,@Session FROM APOS_PurchaseEntry s
    WHERE s.Location=@Location AND s.Session=@Session AND s.Firm=@Firm AND s.PEDATE=@PEDATE AND NOT EXISTS (SELECT 1 FROM AUTO_STOCK a WHERE a.Item_Code=s.Item_Code AND a.StockDate=@PEDATE AND a.Location=@Location AND a.Firm=@Firm);
  UPDATE AUTO_STOCK SET PurchaseIn=(SELECT ISNULL(SUM(CAST(s.Quantity AS float)),0) FROM APOS_PurchaseEntry s WHERE s.Item_Code=AUTO_STOCK.Item_Code AND s.Location=AUTO_STOCK.Location AND s.Session=@Session AND s.Firm=@Firm AND s.PEDATE=@PEDATE),
    PurchaseValue=(SELECT ISNULL(SUM(CAST(s.Amount AS float)),0) FROM APOS_PurchaseEntry s WHERE s.Item_Code=AUTO_STOCK.Item_Code AND s.Location=AUTO_STOCK.Location AND s.Session=@Session AND s.Firm=@Firm AND s.PEDATE=@PEDATE)
  WHERE StockDate=@PEDATE AND Location=@Location AND Firm=@Firm;
  SET @result = 1;
END
GO
CREATE PROCEDURE ASRETURN
  @POS_Code varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @Date datetime = NULL, @result int = NULL OUTPUT
AS
BEGIN
  INSERT INTO AUTO_STOCK(Item_Code,StockDate,Location,Firm,Session) SELECT DISTINCT s.Item_Code,@Date,@POS_Code,@Firm,@Session FROM APOS_Return s
    WHERE s.POS_Code=@POS_Code AND s.Session=@Session AND s.Firm=@Firm AND s.Date=@Date AND NOT EXISTS (SELECT 1 FROM AUTO_STOCK a WHERE a.Item_Code=s.Item_Code AND a.StockDate=@Date AND a.Location=@POS_Code AND a.Firm=@Firm);
  UPDATE AUTO_STOCK SET ROut=(SELECT ISNULL(SUM(CAST(s.Quantity AS float)),0) FROM APOS_Return s WHERE s.Item_Code=AUTO_STOCK.Item_Code AND s.POS_Code=AUTO_STOCK.Location AND s.Session=@Session AND s.Firm=@Firm AND s.Date=@Date),
    RValue=(SELECT ISNULL(SUM(CAST(s.Amount AS float)),0) FROM APOS_Return s WHERE s.Item_Code=AUTO_STOCK.Item_Code AND s.POS_Code=AUTO_STOCK.Location AND s.Session=@Session AND s.Firm=@Firm AND s.Date=@Date)
  WHERE StockDate=@Date AND Location=@POS_Code AND Firm=@Firm;
  SET @result = 1;
END
GO
CREATE PROCEDURE ASSRBOM
  @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @Date datetime = NULL, @result int = NULL OUTPUT
AS
BEGIN
  -- AUTO_STOCK keeps no column for this movement; nothing to post.
  SET @result = 1;
END
GO
CREATE PROCEDURE ASTRANSFERINTERNAL
  @From_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @Date datetime = NULL, @result int = NULL OUTPUT
AS
BEGIN
  -- AUTO_STOCK keeps no column for this movement; nothing to post.
  SET @result = 1;
END
GO
CREATE PROCEDURE ASTRANSFERISSUE
  @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @Date datetime = NULL, @result int = NULL OUTPUT
AS
BEGIN
  -- AUTO_STOCK keeps no column for this movement; nothing to post.
  SET @result = 1;
END
GO
CREATE PROCEDURE ASTRANSFERRECEIPT
  @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @Date datetime = NULL, @result int = NULL OUTPUT
AS
BEGIN
  -- AUTO_STOCK keeps no column for this movement; nothing to post.
  SET @result = 1;
END
GO
CREATE PROCEDURE ASWASTAGE
  @POS_Code varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @Date datetime = NULL, @result int = NULL OUTPUT
AS
BEGIN
  INSERT INTO AUTO_STOCK(Item_Code,StockDate,Location,Firm,Session) SELECT DISTINCT s.Item_Code,@Date,@POS_Code,@Firm,@Session FROM APOS_Wastage s
    WHERE s.POS_Code=@POS_Code AND s.Session=@Session AND s.Firm=@Firm AND s.Date=@Date AND NOT EXISTS (SELECT 1 FROM AUTO_STOCK a WHERE a.Item_Code=s.Item_Code AND a.StockDate=@Date AND a.Location=@POS_Code AND a.Firm=@Firm);
  UPDATE AUTO_STOCK SET WOut=(SELECT ISNULL(SUM(CAST(s.Quantity AS float)),0) FROM APOS_Wastage s WHERE s.Item_Code=AUTO_STOCK.Item_Code AND s.POS_Code=AUTO_STOCK.Location AND s.Session=@Session AND s.Firm=@Firm AND s.Date=@Date)
  WHERE StockDate=@Date AND Location=@POS_Code AND Firm=@Firm;
  SET @result = 1;
END
GO
CREATE PROCEDURE ATTRIBUTESRECORD
  @Attributes varchar(500) = NULL, @Machine_Name varchar(500) = NULL, @Firm varchar(500) = NULL
AS
BEGIN
  SELECT Active FROM APOS_Attributes WHERE Attributes=@Attributes AND Machine_Name=@Machine_Name AND Firm=@Firm;
END
GO
CREATE PROCEDURE BANKBALANCERECORD
  @Action varchar(500) = NULL, @RPNO varchar(500) = NULL, @Date datetime = NULL, @Bank_Name varchar(500) = NULL, @PartyCode varchar(500) = NULL,
  @PartyName varchar(500) = NULL, @SETTMODE varchar(500) = NULL, @Receipt varchar(500) = NULL, @Payment varchar(500) = NULL, @ChequeNo varchar(500) =
  NULL, @ChequeBank varchar(500) = NULL, @TransferBank varchar(500) = NULL, @Type varchar(500) = NULL, @Status varchar(500) = NULL, @Narration
  varchar(500) = NULL, @ATYPE varchar(500) = NULL, @POS_Code varchar(500) = NULL, @DPOS varchar(500) = NULL, @Location varchar(500) = NULL, @Firm
  varchar(500) = NULL, @Session varchar(500) = NULL
AS
BEGIN
  INSERT INTO AUTO_BANKBALANCE(Date,PartyCode,PartyName,SETTMODE,Bank_Name,Receipt,Payment,ChequeNo,ChequeBank,TransferBank,Narration,Status,DPOS,RPNO,POS_Code,Location,Firm,Session,Type,ATYPE)
  VALUES(@Date,@PartyCode,@PartyName,@SETTMODE,@Bank_Name,@Receipt,@Payment,@ChequeNo,@ChequeBank,@TransferBank,@Narration,@Status,@DPOS,@RPNO,@POS_Code,@Location,@Firm,@Session,@Type,@ATYPE);
END
GO
CREATE PROCEDURE BILLPRINTRECORD
  @Action varchar(500) = NULL, @POS_Code varchar(500) = NULL, @DPOS varchar(500) = NULL, @SubTotal varchar(500) = NULL, @Amount varchar(500) = NULL,
  @Discount varchar(500) = NULL, @VAT varchar(500) = NULL, @Bill_No varchar(500) = NULL, @Prefix varchar(500) = NULL, @Date datetime = NULL,
  @Taxable_Amt varchar(500) = NULL, @NonTax_Amt varchar(500) = NULL, @Bill_Status varchar(500) = NULL, @Sett_Mode varchar(500) = NULL, @Mul_SettMode
  varchar(500) = NULL, @Cash varchar(500) = NULL, @Credit_Card varchar(500) = NULL, @Cust_Credit varchar(500) = NULL, @Cheque varchar(500) = NULL,
  @Cheque_No varchar(500) = NULL, @CBank_Name varchar(500) = NULL, @Transfer_Amt varchar(500) = NULL, @Transaction_No varchar(500) = NULL, @TBank_Name
  varchar(500) = NULL, @Voucher_No varchar(500) = NULL, @Sett_Date datetime = NULL, @Sett_Type varchar(500) = NULL, @Sett_BillAmt varchar(500) = NULL,
  @Sale_Person varchar(500) = NULL, @Cashier varchar(500) = NULL, @Billing_Time varchar(500) = NULL, @Cust_Code varchar(500) = NULL, @Cust_ShippingInfo
  varchar(500) = NULL, @ConsCustCode varchar(500) = NULL, @ConsActive bit = NULL, @RefCust_Code varchar(500) = NULL, @Tender_Amt varchar(500) = NULL,
  @Bal_Amt varchar(500) = NULL, @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @Freight varchar(500) = NULL,
  @Insurance varchar(500) = NULL, @PF varchar(500) = NULL, @VT_Value varchar(500) = NULL, @ST_Value varchar(500) = NULL, @IGST varchar(500) = NULL,
  @Round_Value varchar(500) = NULL, @ACR varchar(500) = NULL, @Member_Credit varchar(500) = NULL, @MemParty_Credit varchar(500) = NULL, @Staff_Credit
  varchar(500) = NULL, @Paid_Coupon varchar(500) = NULL, @Coupon_Code varchar(500) = NULL, @Loyality_Card varchar(500) = NULL, @Wallet varchar(500) =
  NULL, @Offer varchar(500) = NULL, @PAYTM varchar(500) = NULL, @GPAY varchar(500) = NULL, @PHONEPE varchar(500) = NULL, @UPI varchar(500) = NULL,
  @AmazonPay varchar(500) = NULL, @BharatPe varchar(500) = NULL, @PaymentDue varchar(500) = NULL, @PaymentDueDate datetime = NULL, @BDueDays int = NULL,
  @BillDueDate datetime = NULL, @Cess varchar(500) = NULL, @Card_No varchar(500) = NULL, @OLDPOINT float = NULL, @Point_Discount varchar(500) = NULL,
  @PointAmt_Discount float = NULL, @Point float = NULL, @RefOldPoint float = NULL, @RefPoint float = NULL, @Point_Type varchar(500) = NULL, @Point_Given
  varchar(500) = NULL, @CalPointAct bit = NULL, @RefPointAct bit = NULL, @CommPer varchar(500) = NULL, @CommAmt varchar(500) = NULL, @OADType
  varchar(500) = NULL, @Special_Discount varchar(500) = NULL, @Special_DiscAmt varchar(500) = NULL, @BarCodeBill varchar(500) = NULL, @PrintSign bit =
  NULL, @RCM bit = NULL, @CNBNo varchar(500) = NULL, @CNAmt varchar(500) = NULL, @CouCode varchar(500) = NULL, @CouAmt varchar(500) = NULL, @Remark
  varchar(500) = NULL, @PRESSKEY varchar(500) = NULL, @BTCode varchar(500) = NULL, @BTName varchar(500) = NULL, @BCategory varchar(500) = NULL,
  @BProgramme varchar(500) = NULL, @BMemJoinDate datetime = NULL, @BMemValidity datetime = NULL, @BRemark varchar(500) = NULL, @CBillType varchar(500) =
  NULL, @BInvoiceType varchar(500) = NULL, @Advance_Amt varchar(500) = NULL, @Balance_Amt varchar(500) = NULL, @OrderNo varchar(500) = NULL, @OrderType
  varchar(500) = NULL, @CDBalance varchar(500) = NULL, @CDType varchar(500) = NULL, @PrintQRBill varchar(500) = NULL, @BuyerOrderNo varchar(500) = NULL,
  @BuyerOrderDate datetime = NULL
AS
BEGIN
  INSERT INTO APOS_BillPrint(Bill_Status,Bill_No,POS_Code,Location,Session,Firm,Sett_Type,Date,Cash,Card_No,Loyality_Card,Credit_Card,Cust_Credit,Cheque,Cheque_No,CBank_Name,Transfer_Amt,TBank_Name,Sett_BillAmt,Sett_Mode,ACR,Tender_Amt,Bal_Amt,Amount,Cust_Code,Voucher_No,Paid_Coupon,Sett_Date,Remark,Billing_Time,VAT,SubTotal,Round_Value,Taxable_Amt,Discount,Sale_Person,Special_Discount,Special_DiscAmt,PointAmt_Discount,ConsCustCode,RCM,PrintQRBill,PrintSign,ConsActive,Cust_ShippingInfo,CBillType,Advance_Amt,Balance_Amt,OrderNo,OrderType,CDBalance,CDType,BuyerOrderNo,BuyerOrderDate,Cashier,Insurance,CNBNo,CNAmt,Point,Point_Type,Point_Discount,Offer,PAYTM,GPAY,PHONEPE,UPI,CouCode,CouAmt,OLDPOINT,PaymentDue,PaymentDueDate,Prefix,RefPoint,RefCust_Code,NonTax_Amt,Mul_SettMode,VT_Value,ST_Value,Member_Credit,MemParty_Credit,Staff_Credit,Coupon_Code,Wallet,CommPer,CommAmt,BarCodeBill,DPOS,AmazonPay,BharatPe,BTCode,BTName,BCategory,BProgramme,BMemJoinDate,BMemValidity,BRemark,Freight,Transaction_No,PF,IGST,Cess,RefOldPoint,Point_Given,OADType,PRESSKEY,BInvoiceType,BDueDays,BillDueDate)
  VALUES(@Bill_Status,@Bill_No,@POS_Code,@Location,@Session,@Firm,@Sett_Type,@Date,@Cash,@Card_No,@Loyality_Card,@Credit_Card,@Cust_Credit,@Cheque,@Cheque_No,@CBank_Name,@Transfer_Amt,@TBank_Name,@Sett_BillAmt,@Sett_Mode,@ACR,@Tender_Amt,@Bal_Amt,@Amount,@Cust_Code,@Voucher_No,@Paid_Coupon,@Sett_Date,@Remark,@Billing_Time,@VAT,@SubTotal,@Round_Value,@Taxable_Amt,@Discount,@Sale_Person,@Special_Discount,@Special_DiscAmt,@PointAmt_Discount,@ConsCustCode,@RCM,@PrintQRBill,@PrintSign,@ConsActive,@Cust_ShippingInfo,@CBillType,@Advance_Amt,@Balance_Amt,@OrderNo,@OrderType,@CDBalance,@CDType,@BuyerOrderNo,@BuyerOrderDate,@Cashier,@Insurance,@CNBNo,@CNAmt,@Point,@Point_Type,@Point_Discount,@Offer,@PAYTM,@GPAY,@PHONEPE,@UPI,@CouCode,@CouAmt,@OLDPOINT,@PaymentDue,@PaymentDueDate,@Prefix,@RefPoint,@RefCust_Code,@NonTax_Amt,@Mul_SettMode,@VT_Value,@ST_Value,@Member_Credit,@MemParty_Credit,@Staff_Credit,@Coupon_Code,@Wallet,@CommPer,@CommAmt,@BarCodeBill,@DPOS,@AmazonPay,@BharatPe,@BTCode,@BTName,@BCategory,@BProgramme,@BMemJoinDate,@BMemValidity,@BRemark,@Freight,@Transaction_No,@PF,@IGST,@Cess,@RefOldPoint,@Point_Given,@OADType,@PRESSKEY,@BInvoiceType,@BDueDays,@BillDueDate);
  -- a bill that took its series' current number moves the series on, keeping its letters and digit width
  -- ("CB0099" gives "CB0100"), as the bill number is read again by GETSERIES / GETCURRSERIES
  DECLARE @sn varchar(250), @cn varchar(250), @d varchar(30);
  SELECT TOP 1 @sn=ISNULL(Series_No,''),@cn=Current_No FROM APOS_Series_Master
  WHERE Current_No=@Bill_No AND Session=@Session AND Firm=@Firm AND (SBS='Y' OR POS_Code=@POS_Code);
  IF @cn IS NOT NULL
  BEGIN
    SET @d = CAST(CAST(SUBSTRING(@cn,LEN(@sn)+1,30) AS int)+1 AS varchar(30));
    IF LEN(@d) < LEN(@cn)-LEN(@sn) SET @d = RIGHT(REPLICATE('0',30)+@d, LEN(@cn)-LEN(@sn));
    UPDATE APOS_Series_Master SET Current_No=@sn+@d
    WHERE Current_No=@Bill_No AND Session=@Session AND Firm=@Firm AND (SBS='Y' OR POS_Code=@POS_Code);
  END
END
GO
CREATE PROCEDURE BILLRECORD
  @Action varchar(500) = NULL, @S_No varchar(500) = NULL, @Bill_No varchar(500) = NULL, @Prefix varchar(500) = NULL, @Item_Code varchar(500) = NULL,
  @PartNo varchar(500) = NULL, @Item_Description varchar(500) = NULL, @MRP varchar(500) = NULL, @Item_Rate varchar(500) = NULL, @VAT_Percentage
  varchar(500) = NULL, @Rate varchar(500) = NULL, @Quantity varchar(500) = NULL, @SubTotal varchar(500) = NULL, @SerialNo varchar(500) = NULL,
  @Discount_Percentage varchar(500) = NULL, @Discount varchar(500) = NULL, @VAT varchar(500) = NULL, @Taxable_Amt varchar(500) = NULL, @NonTax_Amt
  varchar(500) = NULL, @NetAmount varchar(500) = NULL, @Tax_Code varchar(500) = NULL, @POS_Code varchar(500) = NULL, @DPOS varchar(500) = NULL, @Date
  datetime = NULL, @Bill_Status varchar(500) = NULL, @Type varchar(500) = NULL, @FreeWith varchar(500) = NULL, @Cust_Code varchar(500) = NULL,
  @ConsCustCode varchar(500) = NULL, @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @VT varchar(500) = NULL,
  @VT_Value varchar(500) = NULL, @ST varchar(500) = NULL, @ST_Value varchar(500) = NULL, @ITYPE varchar(500) = NULL, @CessPer varchar(500) = NULL,
  @CessAmt varchar(500) = NULL, @TRDDISCPER varchar(500) = NULL, @TRDDISCAMT varchar(500) = NULL, @PDISCPER varchar(500) = NULL, @PDISCAMT varchar(500)
  = NULL, @COUDISCPER varchar(500) = NULL, @COUDISCAMT varchar(500) = NULL, @SalePerson varchar(500) = NULL, @SPCommPer varchar(500) = NULL, @SPCommAmt
  varchar(500) = NULL, @Pur_Cost varchar(500) = NULL, @APur_Cost varchar(500) = NULL, @IBSuppCode varchar(500) = NULL, @Pur_GST varchar(500) = NULL,
  @SUOM varchar(500) = NULL, @MUOM varchar(500) = NULL, @UC decimal(18,4) = NULL, @UnitType varchar(500) = NULL, @Sett_Type varchar(500) = NULL
AS
BEGIN
  INSERT INTO APOS_Billing(Bill_Status,Bill_No,POS_Code,Location,Session,Firm,Sett_Type,Date,Item_Code,Item_Description,Quantity,MRP,Rate,NetAmount,Type,Discount_Percentage,VAT_Percentage,Item_Rate,SubTotal,ST,VT,ST_Value,VT_Value,Discount,VAT,Tax_Code,TRDDISCAMT,Taxable_Amt,NonTax_Amt,Cust_Code,S_No,PartNo,SerialNo,SUOM,MUOM,UC,UnitType,CessPer,CessAmt,PDISCAMT,COUDISCAMT,ITYPE,FreeWith,SPCommPer,SPCommAmt,SalePerson,Prefix,DPOS,ConsCustCode,TRDDISCPER,PDISCPER,COUDISCPER,Pur_Cost,APur_Cost,IBSuppCode,Pur_GST)
  VALUES(@Bill_Status,@Bill_No,@POS_Code,@Location,@Session,@Firm,@Sett_Type,@Date,@Item_Code,@Item_Description,@Quantity,@MRP,@Rate,@NetAmount,@Type,@Discount_Percentage,@VAT_Percentage,@Item_Rate,@SubTotal,@ST,@VT,@ST_Value,@VT_Value,@Discount,@VAT,@Tax_Code,@TRDDISCAMT,@Taxable_Amt,@NonTax_Amt,@Cust_Code,@S_No,@PartNo,@SerialNo,@SUOM,@MUOM,@UC,@UnitType,@CessPer,@CessAmt,@PDISCAMT,@COUDISCAMT,@ITYPE,@FreeWith,@SPCommPer,@SPCommAmt,@SalePerson,@Prefix,@DPOS,@ConsCustCode,@TRDDISCPER,@PDISCPER,@COUDISCPER,@Pur_Cost,@APur_Cost,@IBSuppCode,@Pur_GST);
END
GO
CREATE PROCEDURE CALLDEFAULTMSGTYPE
  @DefMsg varchar(500) = NULL, @DEFMSGTYPE varchar(50) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @DEFMSGTYPE = MessageType FROM AUTO_DefaultMsgType WHERE DefMsg=@DefMsg;
END
GO
CREATE PROCEDURE CALLFTPINFO
  @ServerName varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @UserId varchar(50) = NULL OUTPUT, @Password varchar(135) =
  NULL OUTPUT, @DatabaseName varchar(50) = NULL OUTPUT, @FtpHost varchar(50) = NULL OUTPUT, @FtpPath varchar(50) = NULL OUTPUT, @FtpUid varchar(50) =
  NULL OUTPUT, @FtpPwd varchar(135) = NULL OUTPUT, @GDriveFolderId varchar(235) = NULL OUTPUT, @OAuthClientId varchar(235) = NULL OUTPUT,
  @OAuthClientSecret varchar(235) = NULL OUTPUT, @ReceiverMailId varchar(150) = NULL OUTPUT, @SenderMailId varchar(150) = NULL OUTPUT, @SenderPassword
  varchar(150) = NULL OUTPUT, @BackupPath varchar(80) = NULL OUTPUT, @PathLink varchar(110) = NULL OUTPUT, @BackupTime int = NULL OUTPUT, @Active
  varchar(135) = NULL OUTPUT, @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @UserId=UserId,@Password=Password,@DatabaseName=DatabaseName,@FtpHost=FtpHost,@FtpPath=FtpPath,@FtpUid=FtpUid,@FtpPwd=FtpPwd,
    @GDriveFolderId=GDriveFolderId,@OAuthClientId=OAuthClientId,@OAuthClientSecret=OAuthClientSecret,@ReceiverMailId=ReceiverMailId,
    @SenderMailId=SenderMailId,@SenderPassword=SenderPassword,@BackupPath=BackupPath,@PathLink=PathLink,@BackupTime=BackupTime,@Active=Active
  FROM AUTO_FTPINFO WHERE (ServerName=@ServerName OR @ServerName IS NULL) AND Session=@Session AND Firm=@Firm;
  IF @Active IS NULL SET @TEXTRETURN = 'Record Not Found';
END
GO
CREATE PROCEDURE CALLSMSAPI
  @MessageType varchar(500) = NULL, @APIType varchar(500) = NULL, @IsEnabled varchar(500) = NULL, @SMSAPI varchar(1050) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @SMSAPI = SMSAPI FROM AUTO_SMSAPI WHERE MessageType=@MessageType AND APIType=@APIType AND IsEnabled=@IsEnabled;
END
GO
CREATE PROCEDURE CALLSMSTEXT
  @MessageType varchar(500) = NULL, @SMSType varchar(500) = NULL, @SMSStatus varchar(500) = NULL, @SMSFirm varchar(500) = NULL, @SMSText varchar(520) =
  NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @SMSText = SMSText FROM AUTO_ConfigureSmsText WHERE MessageType=@MessageType AND SMSType=@SMSType AND SMSStatus=@SMSStatus AND SMSFirm=@SMSFirm;
END
GO
CREATE PROCEDURE CHECKUNIT
  @ItemCode varchar(500) = NULL, @UOMCODE varchar(500) = NULL, @POSCode varchar(500) = NULL, @Firm varchar(500) = NULL, @result varchar(10) = NULL
  OUTPUT
AS
BEGIN
  SET @result = 'MU';
  IF EXISTS (SELECT 1 FROM APOS_Item_Master WHERE Item_Code=@ItemCode AND POS_Code=@POSCode AND Firm=@Firm AND IMActAltUOM=1 AND IMAlterUOM=@UOMCODE)
    SET @result = 'AU';
END
GO
CREATE PROCEDURE CUSTBILLRECORD
  @Action varchar(500) = NULL, @POS_Code varchar(500) = NULL, @DPOS varchar(500) = NULL, @Bill_No varchar(500) = NULL, @Cust_Code varchar(500) = NULL,
  @Cust_Title varchar(500) = NULL, @Cust_Name varchar(500) = NULL, @City varchar(500) = NULL, @ShippingInfo varchar(500) = NULL, @EmailId varchar(500) =
  NULL, @Mobile_No varchar(500) = NULL, @GSTIN varchar(500) = NULL, @Credit_Limit varchar(500) = NULL, @LO_Date datetime = NULL, @ConsCustCode
  varchar(500) = NULL, @ConsCustTitle varchar(500) = NULL, @ConsCustName varchar(500) = NULL, @ConsEmailId varchar(500) = NULL, @ConsMobileNo
  varchar(500) = NULL, @ConsGSTIN varchar(500) = NULL, @Comments varchar(500) = NULL, @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm
  varchar(500) = NULL
AS
BEGIN
  INSERT INTO APOS_CustBill(Cust_Code,Cust_Name,Comments,Bill_No,POS_Code,Location,Session,Firm,Address,EmailId,Mobile_No,Credit_Limit,LO_Date,Cust_Title,City,GSTIN,DPOS,ConsCustCode,ConsCustTitle,ConsCustName,ConsEmailId,ConsMobileNo,ConsGSTIN)
  VALUES(@Cust_Code,@Cust_Name,@Comments,@Bill_No,@POS_Code,@Location,@Session,@Firm,@ShippingInfo,@EmailId,@Mobile_No,@Credit_Limit,@LO_Date,@Cust_Title,@City,@GSTIN,@DPOS,@ConsCustCode,@ConsCustTitle,@ConsCustName,@ConsEmailId,@ConsMobileNo,@ConsGSTIN);
END
GO
CREATE PROCEDURE CUSTMOBILECARDSEARCH
  @Action varchar(500) = NULL, @Cust_CardMobileNo varchar(500) = NULL, @Cust_Status varchar(500) = NULL, @Cust_Code varchar(500) = NULL, @GTitle
  varchar(20) = NULL OUTPUT, @GCust_Name varchar(120) = NULL OUTPUT, @GCust_Code varchar(20) = NULL OUTPUT, @GCust_Source varchar(40) = NULL OUTPUT,
  @GCust_MobileNo varchar(20) = NULL OUTPUT, @GCust_Identifier varchar(20) = NULL OUTPUT, @GCust_TINNO varchar(20) = NULL OUTPUT, @GCust_EmailId
  varchar(100) = NULL OUTPUT, @GCust_City varchar(80) = NULL OUTPUT, @GValue varchar(20) = NULL OUTPUT, @GPoint varchar(20) = NULL OUTPUT, @GMember_Type
  varchar(25) = NULL OUTPUT, @GAD varchar(10) = NULL OUTPUT, @GCust_StateType varchar(25) = NULL OUTPUT, @GCust_SalePerson varchar(60) = NULL OUTPUT,
  @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @GTitle=Title,@GCust_Name=Cust_Name,@GCust_Code=Cust_Code,@GCust_Source=Cust_Source,@GCust_MobileNo=Cust_MobileNo,
    @GCust_Identifier=Cust_Identifier,@GCust_TINNO=Cust_TINNO,@GCust_EmailId=Cust_EmailId,@GCust_City=Cust_City,@GValue=Value,@GPoint=Point,
    @GMember_Type=Member_Type,@GAD=AD,@GCust_StateType=Cust_StateType,@GCust_SalePerson=Cust_SalePerson
  FROM APOS_Customer
  WHERE ISNULL(Cust_Status,'')<>ISNULL(@Cust_Status,'')
    AND ((@Action='CUSTMOBILE' AND (Cust_MobileNo=@Cust_CardMobileNo OR Cust_Identifier=@Cust_CardMobileNo))
      OR (@Action='CUSTMBCODE' AND Cust_Code=@Cust_Code AND Cust_MobileNo=@Cust_CardMobileNo)
      OR (@Action='CUSTCODE' AND Cust_Code=@Cust_Code));
  IF @GCust_Code IS NULL SET @TEXTRETURN = 'Record Not Found';
END
GO
CREATE PROCEDURE CUSTOMERDEFAULTSELECT
  @Action varchar(500) = NULL, @DefCust varchar(500) = NULL, @Cust_Status varchar(500) = NULL, @GCust_Code varchar(20) = NULL OUTPUT, @GCust_MobileNo
  varchar(20) = NULL OUTPUT, @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @GCust_Code=Cust_Code,@GCust_MobileNo=Cust_MobileNo FROM APOS_Customer
  WHERE DefCust=@DefCust AND ISNULL(Cust_Status,'')<>ISNULL(@Cust_Status,'');
  IF @GCust_Code IS NULL SET @TEXTRETURN = 'Record Not Found';
END
GO
CREATE PROCEDURE CUSTOMERDEFAULTUPDATE
  @Action varchar(500) = NULL, @DefaultCust varchar(500) = NULL
AS
BEGIN
  UPDATE APOS_Customer SET DefCust='N' WHERE Cust_Code<>@DefaultCust;
  UPDATE APOS_Customer SET DefCust='Y' WHERE Cust_Code=@DefaultCust;
END
GO
CREATE PROCEDURE CUSTOMERRECORD
  @Action varchar(500) = NULL, @Cust_Code varchar(500) = NULL, @Point varchar(500) = NULL, @PreviousPoint float = NULL, @Title varchar(500) = NULL,
  @Cust_Name varchar(500) = NULL, @Cust_Source varchar(500) = NULL, @Cust_Credit varchar(500) = NULL, @Cust_City varchar(500) = NULL, @Cust_EmailId
  varchar(500) = NULL, @Cust_TINNO varchar(500) = NULL, @Member_Type varchar(500) = NULL, @Value varchar(500) = NULL, @Cust_MobileNo varchar(500) =
  NULL, @Cust_Identifier varchar(500) = NULL, @Cust_DOBTYPE varchar(500) = NULL, @DefCust varchar(500) = NULL, @DueDays int = NULL, @Cust_SMS int =
  NULL, @Cust_PMBNo int = NULL, @Cust_Status varchar(500) = NULL, @Location varchar(500) = NULL, @Session varchar(500) = NULL, @POS_Code varchar(500) =
  NULL, @DPOS varchar(500) = NULL, @AD varchar(500) = NULL, @Previous_Value varchar(500) = NULL
AS
BEGIN
  IF @Action IN ('CUSTINSERT','CONSCUSTINSERT')
  BEGIN
    INSERT INTO APOS_Customer(Cust_Name,Cust_Identifier,Cust_MobileNo,AD,Value,Point,Cust_Code,Cust_TINNO,Cust_EmailId,Title,Cust_City,Cust_PMBNo,Cust_Credit,Cust_Status,Cust_Source,Member_Type,Cust_DOBTYPE,DefCust,DueDays,Cust_SMS,PreviousPoint,POS_Code,Previous_Value,Location,Session,DPOS)
  VALUES(@Cust_Name,@Cust_Identifier,@Cust_MobileNo,@AD,@Value,@Point,@Cust_Code,@Cust_TINNO,@Cust_EmailId,@Title,@Cust_City,@Cust_PMBNo,@Cust_Credit,@Cust_Status,@Cust_Source,@Member_Type,@Cust_DOBTYPE,@DefCust,@DueDays,@Cust_SMS,@PreviousPoint,@POS_Code,@Previous_Value,@Location,@Session,@DPOS);
  END
  ELSE IF @Action='CUSTUPDATE'
    UPDATE APOS_Customer SET Title=@Title,Cust_Name=@Cust_Name,Cust_Source=@Cust_Source,Cust_Credit=@Cust_Credit,Cust_City=@Cust_City,
      Cust_EmailId=@Cust_EmailId,Cust_TINNO=@Cust_TINNO,Member_Type=@Member_Type,Value=@Value,Point=@Point,PreviousPoint=@PreviousPoint
    WHERE Cust_Code=@Cust_Code;
  ELSE IF @Action='CONCUSTUPDATE'
    UPDATE APOS_Customer SET Title=@Title,Cust_Name=@Cust_Name,Cust_EmailId=@Cust_EmailId,Cust_TINNO=@Cust_TINNO WHERE Cust_Code=@Cust_Code;
  ELSE IF @Action='PBREFCUSTUPDATE'
    UPDATE APOS_Customer SET Point=@Point,PreviousPoint=@PreviousPoint WHERE Cust_Code=@Cust_Code;
END
GO
CREATE PROCEDURE DAYBOOKRECORD
  @Action varchar(500) = NULL, @Date datetime = NULL, @POS_Code varchar(500) = NULL, @DPOS varchar(500) = NULL, @DayBook_Type varchar(500) = NULL,
  @Reference_No varchar(500) = NULL, @Settlement_Mode varchar(500) = NULL, @DayBook_Head varchar(500) = NULL, @Cash varchar(500) = NULL, @CBCard
  varchar(500) = NULL, @Cheque varchar(500) = NULL, @Credit varchar(500) = NULL, @Transfer_Amt varchar(500) = NULL, @ACR varchar(500) = NULL,
  @Loyalty_Card varchar(500) = NULL, @Wallet varchar(500) = NULL, @Paid_Coupon varchar(500) = NULL, @PAYTM varchar(500) = NULL, @GPAY varchar(500) =
  NULL, @PHONEPE varchar(500) = NULL, @UPI varchar(500) = NULL, @AmazonPay varchar(500) = NULL, @BharatPe varchar(500) = NULL, @Advance_Amt varchar(500)
  = NULL, @NonTaxAmt varchar(500) = NULL, @TaxableAmt varchar(500) = NULL, @Tax varchar(500) = NULL, @VT_Value varchar(500) = NULL, @ST_Value
  varchar(500) = NULL, @IGST varchar(500) = NULL, @Cess varchar(500) = NULL, @Amount varchar(500) = NULL, @Pay_Amount varchar(500) = NULL, @Tender_Amt
  varchar(500) = NULL, @Balance_Amt varchar(500) = NULL, @Status varchar(500) = NULL, @Narration varchar(500) = NULL, @Cashier varchar(500) = NULL,
  @CNNo varchar(500) = NULL, @CNAmt varchar(500) = NULL, @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL
AS
BEGIN
  INSERT INTO APOS_DayBook_Management(Date,DPOS,Settlement_Mode,DayBook_Head,Cash,CBCard,Cheque,Credit,Transfer_Amt,ACR,Loyalty_Card,Wallet,Paid_Coupon,PAYTM,GPAY,PHONEPE,UPI,AmazonPay,BharatPe,Tender_Amt,Balance_Amt,Status,Amount,Pay_Amount,Cashier,Narration,Location,Session,Firm,POS_Code,DayBook_Type,Reference_No,CNAmt,Advance_Amt,NonTaxAmt,TaxableAmt,Tax,VT_Value,ST_Value,IGST,Cess,CNNo)
  VALUES(@Date,@DPOS,@Settlement_Mode,@DayBook_Head,@Cash,@CBCard,@Cheque,@Credit,@Transfer_Amt,@ACR,@Loyalty_Card,@Wallet,@Paid_Coupon,@PAYTM,@GPAY,@PHONEPE,@UPI,@AmazonPay,@BharatPe,@Tender_Amt,@Balance_Amt,@Status,@Amount,@Pay_Amount,@Cashier,@Narration,@Location,@Session,@Firm,@POS_Code,@DayBook_Type,@Reference_No,@CNAmt,@Advance_Amt,@NonTaxAmt,@TaxableAmt,@Tax,@VT_Value,@ST_Value,@IGST,@Cess,@CNNo);
END
GO
CREATE PROCEDURE DISCOUNTRECORD
  @Action varchar(500) = NULL, @Code varchar(500) = NULL, @Firm varchar(500) = NULL, @POS_Code varchar(500) = NULL, @Discount_Code varchar(500) = NULL,
  @Description varchar(500) = NULL, @Type varchar(500) = NULL, @Discount_Type varchar(500) = NULL, @DiscRange_From varchar(500) = NULL, @DiscRange_To
  varchar(500) = NULL, @From_Date varchar(500) = NULL, @To_Date varchar(500) = NULL, @From_Time varchar(500) = NULL, @To_Time varchar(500) = NULL,
  @Discount varchar(500) = NULL, @DiscAmt varchar(500) = NULL, @Discount_Flag varchar(500) = NULL, @Discount_Status varchar(500) = NULL, @Days
  varchar(500) = NULL, @Applicable_On varchar(500) = NULL, @Billed varchar(500) = NULL, @Free_Qty varchar(500) = NULL, @Free_Item varchar(500) = NULL,
  @Happy_Rate varchar(500) = NULL, @Off_Billed varchar(500) = NULL, @Off_Discount varchar(500) = NULL, @Off_BilledS varchar(500) = NULL, @Off_DiscountS
  varchar(500) = NULL
AS
BEGIN
  IF @Action='DISCOUNTSELECT'
    SELECT Discount_Code,DiscAmt,Discount FROM APOS_Discount_Master WHERE Code=@Code AND Firm=@Firm;
  ELSE IF @Action='DISCITEMFIXEDINSERT'
    INSERT INTO APOS_Discount_Master(Code,POS_Code,Firm,Discount_Code,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount,DiscAmt,Discount_Flag,Discount_Status,Days,Applicable_On,Billed,Free_Qty,Free_Item,Happy_Rate,Off_Billed,Off_Discount,Off_BilledS,Off_DiscountS)
    VALUES(@Code,@POS_Code,@Firm,@Discount_Code,@Description,@Type,@Discount_Type,@DiscRange_From,@DiscRange_To,@From_Date,@To_Date,@From_Time,@To_Time,@Discount,@DiscAmt,@Discount_Flag,@Discount_Status,@Days,@Applicable_On,@Billed,@Free_Qty,@Free_Item,@Happy_Rate,@Off_Billed,@Off_Discount,@Off_BilledS,@Off_DiscountS);
  ELSE IF @Action IN ('DISCITEMINSERT','DISCCATEGORYINSERT','DISCGROUPINSERT')
    INSERT INTO APOS_Discount_Master(Code,POS_Code,Firm,Discount_Code,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount,DiscAmt,Discount_Flag,Discount_Status,Days,Applicable_On) VALUES(@Code,@POS_Code,@Firm,@Discount_Code,@Description,@Type,@Discount_Type,@DiscRange_From,@DiscRange_To,@From_Date,@To_Date,@From_Time,@To_Time,@Discount,@DiscAmt,@Discount_Flag,@Discount_Status,@Days,@Applicable_On);
  ELSE IF @Action IN ('DISCITEMFIXEDUPDATE','DISCITEMUPDATE','DISCCATEGORYUPDATE','DISCGROUPUPDATE')
    UPDATE APOS_Discount_Master SET Discount_Code=@Discount_Code,Description=@Description,Type=@Type,Discount_Type=@Discount_Type,DiscRange_From=@DiscRange_From,DiscRange_To=@DiscRange_To,From_Date=@From_Date,To_Date=@To_Date,From_Time=@From_Time,To_Time=@To_Time,Discount=@Discount,DiscAmt=@DiscAmt,Discount_Flag=@Discount_Flag,Discount_Status=@Discount_Status,Days=@Days,Applicable_On=@Applicable_On WHERE Code=@Code AND POS_Code=@POS_Code AND Firm=@Firm;
END
GO
CREATE PROCEDURE GETAPCURRSERIES
  @OrderBill varchar(500) = NULL, @SBS varchar(500) = NULL, @Type varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @CurrNo
  varchar(30) = NULL OUTPUT, @Prefix varchar(15) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrNo=Current_No,@Prefix=SeriesPrefix FROM APOS_Series_Master
  WHERE OrderBill=@OrderBill AND SBS=@SBS AND Type=@Type AND Session=@Session AND Firm=@Firm;
END
GO
CREATE PROCEDURE GETAPSERIES
  @OrderBill varchar(500) = NULL, @SBS varchar(500) = NULL, @Type varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrSeries=Current_No FROM APOS_Series_Master
  WHERE OrderBill=@OrderBill AND SBS=@SBS AND Type=@Type AND Session=@Session AND Firm=@Firm;
END
GO
CREATE PROCEDURE GETARRECEIPTCURRSERIES
  @Transaction_Description varchar(500) = NULL, @Transaction_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrNo=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  -- the number is now taken: the series moves on to the next one, zero-padded to the same width
  DECLARE @r varchar(30), @n varchar(30);
  SELECT TOP 1 @r=Reference_No FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  IF ISNUMERIC(@r)=1
  BEGIN
    SET @n=CAST(CAST(@r AS int)+1 AS varchar(30));
    IF LEN(@n)<LEN(@r) SET @n=RIGHT(REPLICATE('0',LEN(@r))+@n,LEN(@r));
    UPDATE APOS_Transaction_Type SET Reference_No=@n
    WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  END
END
GO
CREATE PROCEDURE GETARRECEIPTSERIES
  @Transaction_Description varchar(500) = NULL, @Transaction_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrSeries=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
END
GO
CREATE PROCEDURE GETASRECEIPTCURRSERIES
  @Transaction_Description varchar(500) = NULL, @Transaction_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrNo=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  -- the number is now taken: the series moves on to the next one, zero-padded to the same width
  DECLARE @r varchar(30), @n varchar(30);
  SELECT TOP 1 @r=Reference_No FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  IF ISNUMERIC(@r)=1
  BEGIN
    SET @n=CAST(CAST(@r AS int)+1 AS varchar(30));
    IF LEN(@n)<LEN(@r) SET @n=RIGHT(REPLICATE('0',LEN(@r))+@n,LEN(@r));
    UPDATE APOS_Transaction_Type SET Reference_No=@n
    WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  END
END
GO
CREATE PROCEDURE GETASRECEIPTSERIES
  @Transaction_Description varchar(500) = NULL, @Transaction_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrSeries=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
END
GO
CREATE PROCEDURE GETCURRSERIES
  @OrderBill varchar(500) = NULL, @POS_Code varchar(500) = NULL, @SBS varchar(500) = NULL, @Type varchar(500) = NULL, @Session varchar(500) = NULL,
  @Firm varchar(500) = NULL, @CurrNo varchar(30) = NULL OUTPUT, @Prefix varchar(15) = NULL OUTPUT, @Manual varchar(10) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrNo=Current_No,@Prefix=SeriesPrefix,@Manual=Manual FROM APOS_Series_Master
  WHERE OrderBill=@OrderBill AND SBS=@SBS AND Type=@Type AND Session=@Session AND Firm=@Firm AND (@SBS='Y' OR POS_Code=@POS_Code);
END
GO
CREATE PROCEDURE GETCUSTCURRSERIES
  @Transaction_Description varchar(500) = NULL, @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrNo=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description;
  -- the number is now taken: the series moves on to the next one, zero-padded to the same width
  DECLARE @r varchar(30), @n varchar(30);
  SELECT TOP 1 @r=Reference_No FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description;
  IF ISNUMERIC(@r)=1
  BEGIN
    SET @n=CAST(CAST(@r AS int)+1 AS varchar(30));
    IF LEN(@n)<LEN(@r) SET @n=RIGHT(REPLICATE('0',LEN(@r))+@n,LEN(@r));
    UPDATE APOS_Transaction_Type SET Reference_No=@n
    WHERE Transaction_Description=@Transaction_Description;
  END
END
GO
CREATE PROCEDURE GETCUSTPOINT
  @Cust_Identifier varchar(500) = NULL, @Cust_Status varchar(500) = NULL, @CurrPoint varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrPoint = Point FROM APOS_Customer WHERE Cust_Identifier=@Cust_Identifier AND Cust_Status=@Cust_Status;
END
GO
CREATE PROCEDURE GETCUSTSERIES
  @Transaction_Description varchar(500) = NULL, @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrSeries=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description;
END
GO
CREATE PROCEDURE GETHOLDCURRSERIES
  @Transaction_Description varchar(500) = NULL, @Transaction_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrNo=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
END
GO
CREATE PROCEDURE GETITEMCURRSERIES
  @Transaction_Description varchar(500) = NULL, @Firm varchar(500) = NULL, @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
  -- the next free item code: the series' number, or past the highest code already in the item master
  DECLARE @p varchar(30), @r varchar(30), @m int, @n varchar(30);
  SELECT TOP 1 @p=ISNULL(Prefix,''),@r=ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Firm=@Firm;
  SELECT @m=MAX(CAST(SUBSTRING(Item_Code,LEN(@p)+1,30) AS int)) FROM APOS_Item_Master
  WHERE Firm=@Firm AND LEFT(Item_Code,LEN(@p))=@p AND ISNUMERIC(SUBSTRING(Item_Code,LEN(@p)+1,30))=1;
  IF ISNUMERIC(@r)=1 AND @m IS NOT NULL AND @m>=CAST(@r AS int)
  BEGIN
    SET @n=CAST(@m+1 AS varchar(30));
    IF LEN(@n)<LEN(@r) SET @n=RIGHT(REPLICATE('0',LEN(@r))+@n,LEN(@r));
    SET @r=@n;
  END
  IF @p IS NOT NULL SET @CurrNo=@p+@r;
END
GO
CREATE PROCEDURE GETITEMSERIES
  @Transaction_Description varchar(500) = NULL, @Firm varchar(500) = NULL, @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
  -- the next free item code: the series' number, or past the highest code already in the item master
  DECLARE @p varchar(30), @r varchar(30), @m int, @n varchar(30);
  SELECT TOP 1 @p=ISNULL(Prefix,''),@r=ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Firm=@Firm;
  SELECT @m=MAX(CAST(SUBSTRING(Item_Code,LEN(@p)+1,30) AS int)) FROM APOS_Item_Master
  WHERE Firm=@Firm AND LEFT(Item_Code,LEN(@p))=@p AND ISNUMERIC(SUBSTRING(Item_Code,LEN(@p)+1,30))=1;
  IF ISNUMERIC(@r)=1 AND @m IS NOT NULL AND @m>=CAST(@r AS int)
  BEGIN
    SET @n=CAST(@m+1 AS varchar(30));
    IF LEN(@n)<LEN(@r) SET @n=RIGHT(REPLICATE('0',LEN(@r))+@n,LEN(@r));
    SET @r=@n;
  END
  IF @p IS NOT NULL SET @CurrSeries=@p+@r;
END
GO
CREATE PROCEDURE GETPAYMENTCURRSERIES
  @Transaction_Description varchar(500) = NULL, @Transaction_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrNo=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  -- the number is now taken: the series moves on to the next one, zero-padded to the same width
  DECLARE @r varchar(30), @n varchar(30);
  SELECT TOP 1 @r=Reference_No FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  IF ISNUMERIC(@r)=1
  BEGIN
    SET @n=CAST(CAST(@r AS int)+1 AS varchar(30));
    IF LEN(@n)<LEN(@r) SET @n=RIGHT(REPLICATE('0',LEN(@r))+@n,LEN(@r));
    UPDATE APOS_Transaction_Type SET Reference_No=@n
    WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  END
END
GO
CREATE PROCEDURE GETPAYMENTSERIES
  @Transaction_Description varchar(500) = NULL, @Transaction_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrSeries=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
END
GO
CREATE PROCEDURE GETPMTCOMMCURRSERIES
  @Transaction_Description varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrNo=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  -- the number is now taken: the series moves on to the next one, zero-padded to the same width
  DECLARE @r varchar(30), @n varchar(30);
  SELECT TOP 1 @r=Reference_No FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  IF ISNUMERIC(@r)=1
  BEGIN
    SET @n=CAST(CAST(@r AS int)+1 AS varchar(30));
    IF LEN(@n)<LEN(@r) SET @n=RIGHT(REPLICATE('0',LEN(@r))+@n,LEN(@r));
    UPDATE APOS_Transaction_Type SET Reference_No=@n
    WHERE Transaction_Description=@Transaction_Description AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  END
END
GO
CREATE PROCEDURE GETPMTCOMMSERIES
  @Transaction_Description varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrSeries=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
END
GO
CREATE PROCEDURE GETRECEIPTCURRSERIES
  @Transaction_Description varchar(500) = NULL, @Transaction_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrNo=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  -- the number is now taken: the series moves on to the next one, zero-padded to the same width
  DECLARE @r varchar(30), @n varchar(30);
  SELECT TOP 1 @r=Reference_No FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  IF ISNUMERIC(@r)=1
  BEGIN
    SET @n=CAST(CAST(@r AS int)+1 AS varchar(30));
    IF LEN(@n)<LEN(@r) SET @n=RIGHT(REPLICATE('0',LEN(@r))+@n,LEN(@r));
    UPDATE APOS_Transaction_Type SET Reference_No=@n
    WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
  END
END
GO
CREATE PROCEDURE GETRECEIPTSERIES
  @Transaction_Description varchar(500) = NULL, @Transaction_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrSeries=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
END
GO
CREATE PROCEDURE GETSERIES
  @OrderBill varchar(500) = NULL, @POS_Code varchar(500) = NULL, @SBS varchar(500) = NULL, @Type varchar(500) = NULL, @Session varchar(500) = NULL,
  @Firm varchar(500) = NULL, @CurrSeries varchar(30) = NULL OUTPUT, @Manual varchar(10) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrSeries=Current_No,@Manual=Manual FROM APOS_Series_Master
  WHERE OrderBill=@OrderBill AND SBS=@SBS AND Type=@Type AND Session=@Session AND Firm=@Firm AND (@SBS='Y' OR POS_Code=@POS_Code);
END
GO
CREATE PROCEDURE GETVOUCHERCURRSERIES
  @Transaction_Description varchar(500) = NULL, @Transaction_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrNo=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
END
GO
CREATE PROCEDURE GETVOUCHERSERIES
  @Transaction_Description varchar(500) = NULL, @Transaction_Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL,
  @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @CurrSeries=ISNULL(Prefix,'')+ISNULL(Reference_No,'') FROM APOS_Transaction_Type
  WHERE Transaction_Description=@Transaction_Description AND Transaction_Location=@Transaction_Location AND Firm=@Firm AND (Session=@Session OR LTrnType='All');
END
GO
CREATE PROCEDURE IAUTOSTOCK
  @Item_Code varchar(500) = NULL, @Item_Description varchar(500) = NULL, @UOM varchar(500) = NULL, @ActAltUOM bit = NULL, @AlterUOM varchar(500) = NULL,
  @UnitConversion decimal(18,4) = NULL, @OpnBal varchar(500) = NULL, @ClsQOHBal varchar(500) = NULL, @ClsFQOHBal varchar(500) = NULL, @MRP varchar(500)
  = NULL, @StockRate varchar(500) = NULL, @StockTax varchar(500) = NULL, @StockPCost varchar(500) = NULL, @StockPTax varchar(500) = NULL, @StockDate
  datetime = NULL, @Type varchar(500) = NULL, @Location varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL
AS
BEGIN
  -- A row the day end's AS* procedures started for the item and date (Type not yet set) is completed.
  IF EXISTS (SELECT 1 FROM AUTO_STOCK WHERE Item_Code=@Item_Code AND StockDate=@StockDate AND Location=@Location AND Firm=@Firm AND Type IS NULL)
    UPDATE AUTO_STOCK SET Item_Description=@Item_Description,UOM=@UOM,OpnBal=@OpnBal,ClsQOHBal=@ClsQOHBal,ClsFQOHBal=@ClsFQOHBal,MRP=@MRP,ActAltUOM=@ActAltUOM,AlterUOM=@AlterUOM,
      UnitConversion=@UnitConversion,StockRate=@StockRate,StockTax=@StockTax,StockPCost=@StockPCost,StockPTax=@StockPTax,Type=@Type,Session=@Session
    WHERE Item_Code=@Item_Code AND StockDate=@StockDate AND Location=@Location AND Firm=@Firm AND Type IS NULL;
  ELSE
  INSERT INTO AUTO_STOCK(Item_Code,Item_Description,UOM,OpnBal,ClsQOHBal,ClsFQOHBal,StockDate,MRP,Firm,Location,ActAltUOM,AlterUOM,UnitConversion,StockRate,StockTax,StockPCost,StockPTax,Type,Session)
  VALUES(@Item_Code,@Item_Description,@UOM,@OpnBal,@ClsQOHBal,@ClsFQOHBal,@StockDate,@MRP,@Firm,@Location,@ActAltUOM,@AlterUOM,@UnitConversion,@StockRate,@StockTax,@StockPCost,@StockPTax,@Type,@Session);
END
GO
CREATE PROCEDURE ICCHANGEDITEMTAX
  @Action varchar(500) = NULL, @StateType varchar(500) = NULL, @Item_Code varchar(500) = NULL, @POS_Code varchar(500) = NULL, @Firm varchar(500) = NULL,
  @GETSALETAX varchar(20) = NULL OUTPUT, @GETPURCHASETAX varchar(20) = NULL OUTPUT, @GETUOM varchar(20) = NULL OUTPUT, @GETALTERUOM varchar(20) = NULL
  OUTPUT, @GETIMACTALTUOM bit = NULL OUTPUT, @GETCONVERSIONUNIT decimal(18,4) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @GETSALETAX=Tax,@GETPURCHASETAX=Purchase_Tax,@GETUOM=UOM,@GETALTERUOM=IMAlterUOM,@GETIMACTALTUOM=IMActAltUOM,@GETCONVERSIONUNIT=IMUnitConversion
  FROM APOS_Item_Master WHERE Item_Code=@Item_Code AND POS_Code=@POS_Code AND Firm=@Firm;
END
GO
CREATE PROCEDURE ICCHANGEDPUROPN
  @Action varchar(500) = NULL, @GETLPCOST varchar(500) = NULL, @PURCHASETAX varchar(500) = NULL, @Item_Code varchar(500) = NULL, @Location varchar(500)
  = NULL, @Firm varchar(500) = NULL, @GETPURCHASECOST varchar(20) = NULL OUTPUT, @GETPURCHASECOSTLP varchar(20) = NULL OUTPUT, @GETQOH varchar(20) =
  NULL OUTPUT, @GETFREEQTY varchar(20) = NULL OUTPUT, @GETDISCTYPE varchar(20) = NULL OUTPUT, @GETMRP varchar(20) = NULL OUTPUT, @GETBOXLOCATION
  varchar(40) = NULL OUTPUT, @GETBOXCOLUMN varchar(40) = NULL OUTPUT, @GETBOXBOX varchar(40) = NULL OUTPUT, @GETSUPPCODE varchar(22) = NULL OUTPUT,
  @GETOPENRATE varchar(22) = NULL OUTPUT, @GETPRODUCTIMAGE varbinary(8000) = NULL OUTPUT, @result varchar(50) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @GETPURCHASECOST=Purchase_Cost,@GETPURCHASECOSTLP=Purchase_CostLP,@GETQOH=QOH,@GETFREEQTY=Free_Qty,@GETDISCTYPE=Disc_Type,
    @GETMRP=MRP,@GETBOXLOCATION=BoxLocation,@GETBOXCOLUMN=BoxColumn,@GETBOXBOX=BoxBox,@GETSUPPCODE=Supplier_Code,@GETOPENRATE=OpnRate,
    @GETPRODUCTIMAGE=PRDIMAGE,@result=''
  FROM APOS_PurchaseMaster WHERE Item_Code=@Item_Code AND Location=@Location AND Firm=@Firm;
  IF @result IS NULL SET @result = 'Item Not Found';
  SET @result = NULLIF(@result,'');
END
GO
CREATE PROCEDURE ICLEAVEITEMDET
  @Action varchar(500) = NULL, @StateType varchar(500) = NULL, @Item_Code varchar(500) = NULL, @POS_Code varchar(500) = NULL, @Firm varchar(500) = NULL,
  @GETDESCRIPTION nvarchar(150) = NULL OUTPUT, @GETSALETAX varchar(20) = NULL OUTPUT, @GETRATE varchar(20) = NULL OUTPUT, @GETUOM varchar(20) = NULL
  OUTPUT, @GETALTERUOM varchar(20) = NULL OUTPUT, @GETIMACTALTUOM bit = NULL OUTPUT, @GETCONVERSIONUNIT decimal(18,4) = NULL OUTPUT, @GETOPENRATE
  varchar(10) = NULL OUTPUT, @GETQTYSUBITEM varchar(20) = NULL OUTPUT, @GETITEMCATEGORY nvarchar(80) = NULL OUTPUT, @GETITEMGROUP nvarchar(80) = NULL
  OUTPUT, @GETEXPIRYDATE date = NULL OUTPUT, @GETACTIVE varchar(10) = NULL OUTPUT, @result varchar(50) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @GETDESCRIPTION=Description,@GETSALETAX=Tax,@GETRATE=Rate,@GETUOM=UOM,@GETALTERUOM=IMAlterUOM,@GETIMACTALTUOM=IMActAltUOM,
    @GETCONVERSIONUNIT=IMUnitConversion,@GETOPENRATE=Open_Rate,@GETQTYSUBITEM=Qty_SubItem,@GETITEMCATEGORY=Item_Category,@GETITEMGROUP=Item_Group,
    @GETEXPIRYDATE=Expiry_Date,@GETACTIVE=Active
  FROM APOS_Item_Master WHERE Item_Code=@Item_Code AND POS_Code=@POS_Code AND Firm=@Firm;
  IF @GETDESCRIPTION IS NULL SET @result = 'Item Not Found';
END
GO
CREATE PROCEDURE ICLEAVEPURITEM
  @Action varchar(500) = NULL, @Item_Code varchar(500) = NULL, @Location varchar(500) = NULL, @Firm varchar(500) = NULL, @GETSHORTCODE varchar(130) =
  NULL OUTPUT, @GETBOXLOCATION varchar(40) = NULL OUTPUT, @GETBOXCOLUMN varchar(40) = NULL OUTPUT, @GETBOXBOX varchar(40) = NULL OUTPUT, @GETFQOH
  varchar(20) = NULL OUTPUT, @GETQOH varchar(20) = NULL OUTPUT, @GETFREEQTY varchar(20) = NULL OUTPUT, @GETEXPIRE varchar(10) = NULL OUTPUT,
  @GETPURCHASECOST varchar(20) = NULL OUTPUT, @GETITYPE varchar(10) = NULL OUTPUT, @GETPRODUCTIMAGE varbinary(8000) = NULL OUTPUT, @GETCESSPER
  varchar(20) = NULL OUTPUT, @GETREORDERLEVEL varchar(20) = NULL OUTPUT, @GETMRP varchar(20) = NULL OUTPUT, @GETDISCTYPE varchar(20) = NULL OUTPUT,
  @GETSERIALNO bit = NULL OUTPUT, @GETSERIALNOGRP bit = NULL OUTPUT, @result varchar(50) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @GETSHORTCODE=Short_Code,@GETBOXLOCATION=BoxLocation,@GETBOXCOLUMN=BoxColumn,@GETBOXBOX=BoxBox,@GETFQOH=FQOH,@GETQOH=QOH,
    @GETFREEQTY=Free_Qty,@GETEXPIRE=Expire,@GETPURCHASECOST=Purchase_Cost,@GETITYPE=IType,@GETPRODUCTIMAGE=PRDIMAGE,@GETCESSPER=CessPer,
    @GETREORDERLEVEL=ReOrder_Level,@GETMRP=MRP,@GETDISCTYPE=Disc_Type,@GETSERIALNO=SerialNo,@GETSERIALNOGRP=SerialNoGrp,@result=''
  FROM APOS_PurchaseMaster WHERE Item_Code=@Item_Code AND Location=@Location AND Firm=@Firm;
  IF @result IS NULL SET @result = 'Item Not Found';
  SET @result = NULLIF(@result,'');
END
GO
CREATE PROCEDURE ICLEAVEUOM
  @Action varchar(500) = NULL, @UOM_Code varchar(500) = NULL, @GETDECIMALPLACE varchar(20) = NULL OUTPUT, @result varchar(50) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @GETDECIMALPLACE=ISNULL(DecimalPlace,'0'),@result='' FROM AUTO_UOM WHERE UOM_Code=@UOM_Code;
  IF @result IS NULL SET @result = 'Unit Not Found';
  SET @result = NULLIF(@result,'');
END
GO
CREATE PROCEDURE ICMRPCHANGEDMRPINFO
  @Action varchar(500) = NULL, @GETLPCOST varchar(500) = NULL, @PURCHASETAX varchar(500) = NULL, @MRP varchar(500) = NULL, @Item_Code varchar(500) =
  NULL, @POS_Code varchar(500) = NULL, @Location varchar(500) = NULL, @Firm varchar(500) = NULL, @GETQOH varchar(20) = NULL OUTPUT, @GETFREEQTY
  varchar(20) = NULL OUTPUT, @GETPURCHASECOST varchar(20) = NULL OUTPUT, @GETPURCHASECOSTLP varchar(20) = NULL OUTPUT, @GETEXPIRYDATE varchar(20) = NULL
  OUTPUT, @GETRATEF varchar(20) = NULL OUTPUT, @result varchar(50) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @GETQOH=QOH,@GETFREEQTY=Free_Qty,@GETPURCHASECOST=Pur_Cost,@GETPURCHASECOSTLP=Pur_CostLP,
    @GETEXPIRYDATE=CONVERT(varchar(10),Expiry_Date,103),@GETRATEF=Rate_F,@result=''
  FROM APOS_TempRate WHERE Item_Code=@Item_Code AND MRP=@MRP AND Location=@Location AND Firm=@Firm;
  IF @result IS NULL SET @result = 'MRP Not Found';
  SET @result = NULLIF(@result,'');
END
GO
CREATE PROCEDURE ITEMCODEBILLINGSEARCH
  @Item_Code varchar(500) = NULL, @BarCode varchar(500) = NULL, @Short_Code varchar(500) = NULL, @Description varchar(500) = NULL, @EANCode varchar(500)
  = NULL, @Active varchar(500) = NULL, @POS_Code varchar(500) = NULL, @Firm varchar(500) = NULL, @ICODE varchar(20) = NULL OUTPUT, @TEXTRETURN
  varchar(35) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @ICODE=Item_Code FROM APOS_Item_Master
  WHERE POS_Code=@POS_Code AND Firm=@Firm AND Active=@Active
    AND (Item_Code=@Item_Code OR BarCode=@BarCode OR Short_Code=@Short_Code OR Description=@Description OR EANCode=@EANCode);
  IF @ICODE IS NULL SET @TEXTRETURN = 'Item Not Found';
END
GO
CREATE PROCEDURE ITEMCODEMASTERSEARCH
  @Item_Code varchar(500) = NULL, @BarCode varchar(500) = NULL, @Short_Code varchar(500) = NULL, @Item_Description varchar(500) = NULL, @Active
  varchar(500) = NULL, @Location varchar(500) = NULL, @Firm varchar(500) = NULL, @ICODE varchar(20) = NULL OUTPUT, @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @ICODE=Item_Code FROM APOS_PurchaseMaster
  WHERE Location=@Location AND Firm=@Firm AND Active=@Active
    AND (Item_Code=@Item_Code OR BarCode=@BarCode OR Short_Code=@Short_Code OR Item_Description=@Item_Description);
  IF @ICODE IS NULL SET @TEXTRETURN = 'Item Not Found';
END
GO
CREATE PROCEDURE ITEMRECORD
  @Action varchar(500) = NULL, @Firm varchar(500) = NULL, @Item_Code varchar(500) = NULL, @POS_Code varchar(500) = NULL, @Short_Code varchar(500) =
  NULL, @Item_Group varchar(500) = NULL, @Description varchar(500) = NULL, @Purchase_Tax varchar(500) = NULL, @Tax_Type varchar(500) = NULL, @Alias_Name
  varchar(500) = NULL, @Item_Category varchar(500) = NULL, @Purchase_Cost varchar(500) = NULL, @MRP varchar(500) = NULL, @Brand varchar(500) = NULL,
  @UOM varchar(500) = NULL, @IMActAltUOM bit = NULL, @IMAlterUOM varchar(500) = NULL, @IMUnitConversion decimal(18,4) = NULL, @BarCode varchar(500) =
  NULL, @BarCode_Print varchar(500) = NULL, @EANCode varchar(500) = NULL, @ReOrder_Qty varchar(500) = NULL, @ReOrder_Level varchar(500) = NULL,
  @Minimum_Level varchar(500) = NULL, @Maximum_Level varchar(500) = NULL, @Qty_SubItem varchar(500) = NULL, @POS_Balance varchar(500) = NULL, @Open_Rate
  varchar(500) = NULL, @QOH varchar(500) = NULL, @Opening_Balance varchar(500) = NULL, @Combo_Item varchar(500) = NULL, @Pershiable_Item varchar(500) =
  NULL, @No_Days varchar(500) = NULL, @Combo_Type varchar(500) = NULL, @MFG_Date datetime = NULL, @Active varchar(500) = NULL, @Tax varchar(500) = NULL,
  @Rate varchar(500) = NULL, @Expiry_Date datetime = NULL, @Expire varchar(500) = NULL, @Free_Qty varchar(500) = NULL, @Size varchar(500) = NULL, @Color
  varchar(500) = NULL, @FQOH varchar(500) = NULL, @Second_Rate varchar(500) = NULL, @HSN varchar(500) = NULL, @Location varchar(500) = NULL
AS
BEGIN
  IF @Action='ITEMDGVBIND'
    SELECT Item_Code,Description,Item_Group,Purchase_Tax,Tax_Type,Item_Category,Purchase_Cost,MRP FROM APOS_Item_Master WHERE Firm=@Firm ORDER BY Item_Code;
  ELSE IF @Action='ITEMBIND'
    SELECT DISTINCT Item_Code FROM APOS_Item_Master WHERE Firm=@Firm;
  ELSE IF @Action IN ('ITEMPOS','ITEMPOSBIND')
    SELECT DISTINCT POS_Code FROM APOS_LocationAssign WHERE Firm=@Firm;
  ELSE IF @Action='ITEMCATEGORY'
    SELECT DISTINCT Item_Description FROM APOS_Item_Category_Master WHERE Firm=@Firm;
  ELSE IF @Action='ITEMGROUP'
    SELECT DISTINCT GroupCode FROM APOS_Group_Master WHERE Firm=@Firm;
  ELSE IF @Action='ITEMALIAS'
    SELECT DISTINCT Alias_Name FROM APOS_Item_Master WHERE Firm=@Firm;
  ELSE IF @Action='ITEMUOM'
    SELECT UOM_Code FROM AUTO_UOM;
  ELSE IF @Action='ITEMBRAND'
    SELECT Brand_Description FROM APOS_Brand;
  ELSE IF @Action='ITEMSIZE'
    SELECT Size FROM AUTO_Size;
  ELSE IF @Action='ITEMCOLOR'
    SELECT Color FROM AUTO_Color;
  ELSE IF @Action='ITEMDISC'
    SELECT DISTINCT Discount_Code FROM APOS_Discount_Master WHERE Firm=@Firm;
  ELSE IF @Action='ITEMPOSSELECT'
    SELECT Alias_Name,UOM,IMActAltUOM,IMAlterUOM,IMUnitConversion,Brand,Item_Group,Item_Category,MRP,Description,EANCode,BarCode,Opening_Balance,
      ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MFG_Date,Expiry_Date,Short_Code,Rate,Tax,Open_Rate,Qty_SubItem,Color,Size,HSN,Expire,Active
    FROM APOS_Item_Master WHERE Item_Code=@Item_Code AND POS_Code=@POS_Code AND Firm=@Firm;
  ELSE IF @Action='ITEMINSERT'
    INSERT INTO APOS_Item_Master(Item_Code,POS_Code,Firm,Short_Code,Item_Group,Description,Purchase_Tax,Tax_Type,Alias_Name,Item_Category,Purchase_Cost,MRP,Brand,UOM,IMActAltUOM,IMAlterUOM,IMUnitConversion,BarCode,BarCode_Print,EANCode,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Qty_SubItem,POS_Balance,Open_Rate,QOH,Opening_Balance,Combo_Item,Pershiable_Item,No_Days,Combo_Type,MFG_Date,Active,Tax,Rate,Expiry_Date,Expire,Free_Qty,Size,Color,FQOH,Second_Rate,HSN,Location)
    VALUES(@Item_Code,@POS_Code,@Firm,@Short_Code,@Item_Group,@Description,@Purchase_Tax,@Tax_Type,@Alias_Name,@Item_Category,@Purchase_Cost,@MRP,@Brand,@UOM,@IMActAltUOM,@IMAlterUOM,@IMUnitConversion,@BarCode,@BarCode_Print,@EANCode,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Qty_SubItem,@POS_Balance,@Open_Rate,@QOH,@Opening_Balance,@Combo_Item,@Pershiable_Item,@No_Days,@Combo_Type,@MFG_Date,@Active,@Tax,@Rate,@Expiry_Date,@Expire,@Free_Qty,@Size,@Color,@FQOH,@Second_Rate,@HSN,@Location);
  ELSE IF @Action='ITEMUPDATE'
    UPDATE APOS_Item_Master SET Short_Code=@Short_Code,Item_Group=@Item_Group,Description=@Description,Purchase_Tax=@Purchase_Tax,Tax_Type=@Tax_Type,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Purchase_Cost=@Purchase_Cost,MRP=@MRP,Brand=@Brand,UOM=@UOM,IMActAltUOM=@IMActAltUOM,IMAlterUOM=@IMAlterUOM,IMUnitConversion=@IMUnitConversion,BarCode=@BarCode,BarCode_Print=@BarCode_Print,EANCode=@EANCode,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,Qty_SubItem=@Qty_SubItem,POS_Balance=@POS_Balance,Open_Rate=@Open_Rate,QOH=@QOH,Opening_Balance=@Opening_Balance,Combo_Item=@Combo_Item,Pershiable_Item=@Pershiable_Item,No_Days=@No_Days,Combo_Type=@Combo_Type,MFG_Date=@MFG_Date,Active=@Active,Tax=@Tax,Rate=@Rate,Expiry_Date=@Expiry_Date,Expire=@Expire,Free_Qty=@Free_Qty,Size=@Size,Color=@Color,FQOH=@FQOH,Second_Rate=@Second_Rate,HSN=@HSN,Location=@Location
    WHERE Item_Code=@Item_Code AND POS_Code=@POS_Code AND Firm=@Firm;
  ELSE IF @Action='ITEMDELETE'
    DELETE FROM APOS_Item_Master WHERE Item_Code=@Item_Code AND Firm=@Firm;
END
GO
CREATE PROCEDURE OPNBALSEARCH
  @Action varchar(500) = NULL, @OpnType varchar(500) = NULL, @OpnSCCode varchar(500) = NULL, @OpnSession varchar(500) = NULL, @OpnFirm varchar(500) =
  NULL, @GBalType varchar(10) = NULL OUTPUT, @GBalAmt decimal(18,4) = NULL OUTPUT, @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @GBalType=OpnBalType,@GBalAmt=ISNULL(OpnBal,ISNULL(OpnDebit,0)+ISNULL(OpnCredit,0)) FROM APOS_SCOpnBal
  WHERE OpnType=@OpnType AND OpnSCCode=@OpnSCCode AND OpnSession=@OpnSession AND OpnFirm=@OpnFirm;
  IF @GBalType IS NULL SET @TEXTRETURN = 'Record Not Found';
END
GO
CREATE PROCEDURE PNTSMSRECORD
  @MobileNo varchar(500) = NULL, @smstext varchar(500) = NULL, @CUSTCARD varchar(500) = NULL, @CURRPOINT float = NULL, @TOTALPOINT varchar(500) = NULL,
  @DPOS varchar(500) = NULL, @sResponse varchar(500) = NULL
AS
BEGIN
  INSERT INTO AUTO_PNTSMS(MobileNo,smstext,CUSTCARD,CURRPOINT,TOTALPOINT,DPOS,sResponse,SendDate)
  VALUES(@MobileNo,@smstext,@CUSTCARD,@CURRPOINT,@TOTALPOINT,@DPOS,@sResponse,GETDATE());
END
GO
CREATE PROCEDURE PURCHASEMASTERRECORD
  @Action varchar(500) = NULL, @Firm varchar(500) = NULL, @Item_Code varchar(500) = NULL, @Location varchar(500) = NULL, @Item_Description varchar(500)
  = NULL, @Item_PrintName varchar(500) = NULL, @Short_Code varchar(500) = NULL, @Alias_Name varchar(500) = NULL, @Brand varchar(500) = NULL, @Category
  varchar(500) = NULL, @Item_Group varchar(500) = NULL, @HSN varchar(500) = NULL, @UOM varchar(500) = NULL, @ActAltUOM bit = NULL, @AlterUOM
  varchar(500) = NULL, @UnitConversion decimal(18,4) = NULL, @BarCode varchar(500) = NULL, @BarCode_Print varchar(500) = NULL, @Manufacturer
  varchar(500) = NULL, @BoxLocation varchar(500) = NULL, @BoxColumn varchar(500) = NULL, @BoxBox varchar(500) = NULL, @Tax varchar(500) = NULL,
  @Purchase_Cost varchar(500) = NULL, @Purchase_CostLP varchar(500) = NULL, @Opening_Balance varchar(500) = NULL, @QOH varchar(500) = NULL, @Free_Qty
  varchar(500) = NULL, @FQOH varchar(500) = NULL, @Expire varchar(500) = NULL, @SerialNo bit = NULL, @SerialNoGrp bit = NULL, @TrackInv bit = NULL,
  @MFG_Date datetime = NULL, @Expiry_Date datetime = NULL, @ReOrder_Qty varchar(500) = NULL, @ReOrder_Level varchar(500) = NULL, @Minimum_Level
  varchar(500) = NULL, @Maximum_Level varchar(500) = NULL, @MRP varchar(500) = NULL, @Active varchar(500) = NULL, @OpnRate varchar(500) = NULL, @CessPer
  varchar(500) = NULL, @Disc_Type varchar(500) = NULL, @IType varchar(500) = NULL, @Supplier_Code varchar(500) = NULL, @MRDDISC varchar(500) = NULL,
  @MRD varchar(500) = NULL, @PMRDDISC varchar(500) = NULL, @PMRD varchar(500) = NULL, @Create_Date datetime = NULL, @CreateId varchar(500) = NULL,
  @CreateName varchar(500) = NULL, @Modify_Date datetime = NULL, @ModifyId varchar(500) = NULL, @ModifyName varchar(500) = NULL, @PRDIMAGE varbinary(max) = NULL
AS
BEGIN
  IF @Action='PMITEMDESC'
    SELECT DISTINCT Item_Description FROM APOS_PurchaseMaster WHERE Firm=@Firm;
  ELSE IF @Action='PMMANUFACTURER'
    SELECT DISTINCT Manufacturer FROM APOS_PurchaseMaster WHERE Firm=@Firm AND Manufacturer IS NOT NULL;
  ELSE IF @Action='PMBOXLOCATION'
    SELECT DISTINCT BoxLocation FROM APOS_PurchaseMaster WHERE Firm=@Firm AND BoxLocation IS NOT NULL;
  ELSE IF @Action='PMBOXCOLUMN'
    SELECT DISTINCT BoxColumn FROM APOS_PurchaseMaster WHERE Firm=@Firm AND BoxColumn IS NOT NULL;
  ELSE IF @Action='PMBOXBOX'
    SELECT DISTINCT BoxBox FROM APOS_PurchaseMaster WHERE Firm=@Firm AND BoxBox IS NOT NULL;
  ELSE IF @Action='PMSELECT'
    SELECT Item_PrintName,Disc_Type,IType,BoxLocation,BoxColumn,BoxBox,CessPer,PRDIMAGE,Manufacturer,Supplier_Code,SerialNo,SerialNoGrp,TrackInv
    FROM APOS_PurchaseMaster WHERE Item_Code=@Item_Code AND Location=@Location AND Firm=@Firm;
  ELSE IF @Action='PMINSERT'
    INSERT INTO APOS_PurchaseMaster(Item_Code,Location,Firm,Item_Description,Item_PrintName,Short_Code,Alias_Name,Brand,Category,Item_Group,HSN,UOM,ActAltUOM,AlterUOM,UnitConversion,BarCode,BarCode_Print,Manufacturer,BoxLocation,BoxColumn,BoxBox,Tax,Purchase_Cost,Purchase_CostLP,Opening_Balance,QOH,Free_Qty,FQOH,Expire,SerialNo,SerialNoGrp,TrackInv,MFG_Date,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,Active,OpnRate,CessPer,Disc_Type,IType,Supplier_Code,MRDDISC,MRD,PMRDDISC,PMRD,Create_Date,CreateId,CreateName,PRDIMAGE)
    VALUES(@Item_Code,@Location,@Firm,@Item_Description,@Item_PrintName,@Short_Code,@Alias_Name,@Brand,@Category,@Item_Group,@HSN,@UOM,@ActAltUOM,@AlterUOM,@UnitConversion,@BarCode,@BarCode_Print,@Manufacturer,@BoxLocation,@BoxColumn,@BoxBox,@Tax,@Purchase_Cost,@Purchase_CostLP,@Opening_Balance,@QOH,@Free_Qty,@FQOH,@Expire,@SerialNo,@SerialNoGrp,@TrackInv,@MFG_Date,@Expiry_Date,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@MRP,@Active,@OpnRate,@CessPer,@Disc_Type,@IType,@Supplier_Code,@MRDDISC,@MRD,@PMRDDISC,@PMRD,@Create_Date,@CreateId,@CreateName,@PRDIMAGE);
  ELSE IF @Action='PMUPDATE'
    UPDATE APOS_PurchaseMaster SET Item_Description=@Item_Description,Item_PrintName=@Item_PrintName,Short_Code=@Short_Code,Alias_Name=@Alias_Name,Brand=@Brand,Category=@Category,Item_Group=@Item_Group,HSN=@HSN,UOM=@UOM,ActAltUOM=@ActAltUOM,AlterUOM=@AlterUOM,UnitConversion=@UnitConversion,BarCode=@BarCode,BarCode_Print=@BarCode_Print,Manufacturer=@Manufacturer,BoxLocation=@BoxLocation,BoxColumn=@BoxColumn,BoxBox=@BoxBox,Tax=@Tax,Purchase_Cost=@Purchase_Cost,Purchase_CostLP=@Purchase_CostLP,Opening_Balance=@Opening_Balance,QOH=@QOH,Free_Qty=@Free_Qty,FQOH=@FQOH,Expire=@Expire,SerialNo=@SerialNo,SerialNoGrp=@SerialNoGrp,TrackInv=@TrackInv,MFG_Date=@MFG_Date,Expiry_Date=@Expiry_Date,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,MRP=@MRP,Active=@Active,OpnRate=@OpnRate,CessPer=@CessPer,Disc_Type=@Disc_Type,IType=@IType,Supplier_Code=@Supplier_Code,MRDDISC=@MRDDISC,MRD=@MRD,PMRDDISC=@PMRDDISC,PMRD=@PMRD,Modify_Date=@Modify_Date,ModifyId=@ModifyId,ModifyName=@ModifyName,PRDIMAGE=@PRDIMAGE
    WHERE Item_Code=@Item_Code AND Location=@Location AND Firm=@Firm;
  ELSE IF @Action='PMDELETE'
    DELETE FROM APOS_PurchaseMaster WHERE Item_Code=@Item_Code AND Firm=@Firm;
END
GO
CREATE PROCEDURE REPRINTBILL
  @Action varchar(500) = NULL, @Bill_No varchar(500) = NULL, @POS_Code varchar(500) = NULL, @Date datetime = NULL, @Session varchar(500) = NULL, @Firm
  varchar(500) = NULL
AS
BEGIN
  -- one bill: header (APOS_BillPrint), its lines (APOS_Billing) and the POS print settings
  SELECT p.*,b.S_No,b.Item_Code,b.Item_Description,b.Quantity,b.MRP,b.Rate,b.Item_Rate,b.Discount_Percentage,b.VAT_Percentage,b.NetAmount AS Line_Amount,
    b.Tax_Code,b.VT,b.ST,b.CessPer,b.CessAmt,s.Company_Name,s.Bill_Header,s.Bill_Footer
  FROM APOS_BillPrint p INNER JOIN APOS_Billing b ON b.Bill_No=p.Bill_No AND b.POS_Code=p.POS_Code AND b.Session=p.Session AND b.Firm=p.Firm
    LEFT JOIN APOS_SaleInfo s ON s.POS_Code=p.POS_Code AND s.Firm=p.Firm
  WHERE p.Bill_No=@Bill_No AND p.POS_Code=@POS_Code AND p.Date=@Date AND p.Session=@Session AND p.Firm=@Firm;
END
GO
CREATE PROCEDURE SP_BILLPAPERTYPE_MASTER
  @BillType varchar(500) = NULL, @PaperType varchar(13) = NULL OUTPUT, @PrintType varchar(15) = NULL OUTPUT, @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @PaperType=PaperType,@PrintType=Print_Type FROM AUTO_BILLTYPE WHERE Bill_Type=@BillType;
  IF @PrintType IS NULL SET @TEXTRETURN = 'Record Not Found';
END
GO
CREATE PROCEDURE SP_CHECKDBCONFIG
  @Action varchar(500) = NULL, @TN varchar(500) = NULL, @PLANTYPE varchar(500) = NULL, @DF varchar(500) = NULL, @TranDate datetime = NULL, @Session
  varchar(500) = NULL, @Firm varchar(500) = NULL, @TEXTRETURN varchar(45) = NULL OUTPUT
AS
BEGIN
  -- @TN is the decrypted record limit of the plan for the record kind in @Action
  DECLARE @n int;
  SET @n = 0;
  IF @Action='Item' SELECT @n=COUNT(*) FROM APOS_Item_Master WHERE Firm=@Firm;
  ELSE IF @Action='Customer' SELECT @n=COUNT(*) FROM APOS_Customer;
  ELSE IF @Action='Bill' SELECT @n=COUNT(*) FROM APOS_BillPrint WHERE Session=@Session AND Firm=@Firm;
  ELSE IF @Action IN ('AR','AS') SELECT @n=COUNT(*) FROM APOS_AR_CustSettlement WHERE Type=@Action AND Session=@Session AND Firm=@Firm;
  IF ISNULL(@TN,'')<>'' AND @n < CAST(@TN AS int) SET @TEXTRETURN = 'Allow';
  ELSE SET @TEXTRETURN = 'Limit Reached';
END
GO
CREATE PROCEDURE SP_CHECKTRANNO
  @CheckTableType varchar(500) = NULL, @CheckColumnType varchar(500) = NULL, @CheckColumnPos varchar(500) = NULL, @CheckColumnLoc varchar(500) = NULL,
  @CheckPos varchar(500) = NULL, @CheckLocation varchar(500) = NULL, @CheckSsn varchar(500) = NULL, @CheckFirm varchar(500) = NULL, @TranLoc
  varchar(500) = NULL, @CurrRefNo varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
  -- the table and column to check come from APOS_PreTransactionType (see db/seed.sql)
  IF @CheckTableType='APOS_DayBook_Management' AND EXISTS (SELECT 1 FROM APOS_DayBook_Management WHERE Reference_No=@CurrRefNo AND (@CheckPos<>'Y' OR POS_Code=@TranLoc) AND (@CheckLocation<>'Y' OR Location=@TranLoc) AND (@CheckSsn<>'Y' OR Session=@Session) AND (@CheckFirm<>'Y' OR Firm=@Firm))
    SET @TEXTRETURN = 'Reference No. already used';
  ELSE IF @CheckTableType='APOS_BillPrint' AND EXISTS (SELECT 1 FROM APOS_BillPrint WHERE Voucher_No=@CurrRefNo AND (@CheckPos<>'Y' OR POS_Code=@TranLoc) AND (@CheckLocation<>'Y' OR Location=@TranLoc) AND (@CheckSsn<>'Y' OR Session=@Session) AND (@CheckFirm<>'Y' OR Firm=@Firm))
    SET @TEXTRETURN = 'Reference No. already used';
  ELSE IF @CheckTableType='APOS_AR_CustSettlement' AND EXISTS (SELECT 1 FROM APOS_AR_CustSettlement WHERE AR_ReceiptNo=@CurrRefNo AND (@CheckPos<>'Y' OR POS_Code=@TranLoc) AND (@CheckLocation<>'Y' OR Location=@TranLoc) AND (@CheckSsn<>'Y' OR Session=@Session) AND (@CheckFirm<>'Y' OR Firm=@Firm))
    SET @TEXTRETURN = 'Reference No. already used';
  ELSE IF @CheckTableType='APOS_Customer' AND EXISTS (SELECT 1 FROM APOS_Customer WHERE Cust_Code=@CurrRefNo AND (@CheckPos<>'Y' OR POS_Code=@TranLoc) AND (@CheckLocation<>'Y' OR Location=@TranLoc))
    SET @TEXTRETURN = 'Reference No. already used';
  ELSE IF @CheckTableType='APOS_Item_Master' AND EXISTS (SELECT 1 FROM APOS_Item_Master WHERE Item_Code=@CurrRefNo AND (@CheckPos<>'Y' OR POS_Code=@TranLoc) AND (@CheckLocation<>'Y' OR Location=@TranLoc))
    SET @TEXTRETURN = 'Reference No. already used';
  ELSE IF @CheckTableType='AUTO_EMPPMTCOMM' AND EXISTS (SELECT 1 FROM AUTO_EMPPMTCOMM WHERE PmtCommNo=@CurrRefNo AND PmtCommSession=@Session AND PmtCommFirm=@Firm)
    SET @TEXTRETURN = 'Reference No. already used';
END
GO
CREATE PROCEDURE SP_DBCONFIGCHECK
  @Action varchar(500) = NULL, @Session varchar(500) = NULL, @Firm varchar(500) = NULL, @TN varchar(120) = NULL OUTPUT, @PLANTYPE varchar(120) = NULL
  OUTPUT, @DF varchar(120) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @PLANTYPE=PLANTYPE,@DF=DF,
    @TN=CASE @Action WHEN 'AR' THEN TOTAR WHEN 'AS' THEN TOTAS WHEN 'Customer' THEN TOTCUST WHEN 'Item' THEN TOTITEM WHEN 'Bill' THEN TOTBILL END
  FROM AUTO_DBConfig WHERE SESSION=@Session AND FIRM=@Firm;
END
GO
CREATE PROCEDURE SP_EDSELECT
  @Action varchar(500) = NULL, @EDType varchar(500) = NULL, @MName varchar(500) = NULL, @Firm varchar(500) = NULL, @ActivatePD bit = NULL OUTPUT,
  @ActivateCD bit = NULL OUTPUT, @MsgL1 nvarchar(45) = NULL OUTPUT, @MsgL2 nvarchar(45) = NULL OUTPUT, @SetDefault bit = NULL OUTPUT, @ComPort
  varchar(15) = NULL OUTPUT, @CodePage varchar(12) = NULL OUTPUT, @ScreenNo int = NULL OUTPUT, @POSScreenDisplay bit = NULL OUTPUT, @BillQRDisplay bit =
  NULL OUTPUT, @DefaultScreenDisplay bit = NULL OUTPUT, @StartSequence int = NULL OUTPUT, @EndSequence int = NULL OUTPUT, @OutputString nvarchar(45) =
  NULL OUTPUT, @CommParameterSetting varchar(45) = NULL OUTPUT, @SerialPort varchar(20) = NULL OUTPUT, @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @ActivatePD=ActivatePD,@ActivateCD=ActivateCD,@MsgL1=MsgL1,@MsgL2=MsgL2,@SetDefault=SetDefault,@ComPort=ComPort,@CodePage=CodePage,
    @ScreenNo=ScreenNo,@POSScreenDisplay=POSScreenDisplay,@BillQRDisplay=BillQRDisplay,@DefaultScreenDisplay=DefaultScreenDisplay,
    @StartSequence=StartSequence,@EndSequence=EndSequence,@OutputString=OutputString,@CommParameterSetting=CommParameterSetting,
    @SerialPort=SerialPort,@TEXTRETURN='FOUND'
  FROM AUTO_EDSETUP WHERE EDType=@EDType AND MName=@MName AND Firm=@Firm;
END
GO
CREATE PROCEDURE SP_EMPCOMMISION
  @EmpId varchar(500) = NULL, @DesgnName varchar(500) = NULL, @Status varchar(500) = NULL, @Commision varchar(20) = NULL OUTPUT, @TEXTRETURN varchar(35)
  = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @Commision=Commision,@TEXTRETURN='FIND' FROM AUTO_Employee WHERE Employee_Id=@EmpId AND Designation=@DesgnName AND Status=@Status;
END
GO
CREATE PROCEDURE SP_EMPLOYEECHECK
  @EmpName varchar(500) = NULL, @DesgName varchar(500) = NULL, @Active varchar(500) = NULL, @Cust_Image varbinary(max) = NULL, @EmpId varchar(20) = NULL
  OUTPUT, @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
  SELECT TOP 1 @EmpId=Employee_Id FROM AUTO_Employee WHERE Employee_Name=@EmpName AND Designation=@DesgName AND Status=@Active;
  IF @EmpId IS NULL SET @TEXTRETURN = 'Sales Person Not Found';
END
GO
CREATE PROCEDURE SP_EMPLOYEEKEYUP
  @Action varchar(500) = NULL, @SearchTerm varchar(500) = NULL
AS
BEGIN
  SELECT Employee_Id,Employee_Name FROM AUTO_Employee WHERE Status='Active' AND Employee_Name LIKE '%'+@SearchTerm+'%';
END
GO
CREATE PROCEDURE SP_MANAGEBOM
  @Action varchar(500) = NULL, @ActiveSalesBOM varchar(500) = NULL, @Item_Code varchar(500) = NULL, @imfqoh varchar(500) = NULL, @imqoh varchar(500) =
  NULL, @imfreeqty varchar(500) = NULL, @ItemType varchar(500) = NULL, @UC decimal(18,4) = NULL, @UnitType varchar(500) = NULL, @SameMRP varchar(500) =
  NULL, @MachName varchar(500) = NULL, @BillNo varchar(500) = NULL, @Date datetime = NULL, @POSCode varchar(500) = NULL, @Location varchar(500) = NULL,
  @Firm varchar(500) = NULL, @Session varchar(500) = NULL
AS
BEGIN
  -- a sold item with a sales bill of material takes its parts out of stock
  IF @ActiveSalesBOM='True'
    UPDATE APOS_PurchaseMaster SET QOH=ISNULL(QOH,0)-(SELECT SUM(b.BOM_Qty) FROM AUTO_SALESBOM b WHERE b.Item_Code=@Item_Code AND b.BOM_ItemCode=APOS_PurchaseMaster.Item_Code AND b.Firm=@Firm)*CAST(@imqoh AS float)*(CASE WHEN @UnitType='AU' THEN ISNULL(@UC,1) ELSE 1 END)
    WHERE Location=@Location AND Firm=@Firm AND Item_Code IN (SELECT BOM_ItemCode FROM AUTO_SALESBOM WHERE Item_Code=@Item_Code AND Firm=@Firm);
END
GO
CREATE PROCEDURE SP_MANAGEFPHYSTOCKQOH
  @Action varchar(500) = NULL, @Item_Code varchar(500) = NULL, @imfqoh varchar(500) = NULL, @imqoh varchar(500) = NULL, @imfreeqty varchar(500) = NULL,
  @ItemType varchar(500) = NULL, @MRP varchar(500) = NULL, @SameMRP varchar(500) = NULL, @MachName varchar(500) = NULL, @Location varchar(500) = NULL,
  @Firm varchar(500) = NULL
AS
BEGIN
  -- physical stock count of free quantity
  UPDATE APOS_PurchaseMaster SET FQOH=CAST(@imfqoh AS float) WHERE Item_Code=@Item_Code AND Location=@Location AND Firm=@Firm;
END
GO
CREATE PROCEDURE SP_MANAGEPHYSTOCKQOH
  @Action varchar(500) = NULL, @Item_Code varchar(500) = NULL, @imfqoh varchar(500) = NULL, @imqoh varchar(500) = NULL, @imfreeqty varchar(500) = NULL,
  @ItemType varchar(500) = NULL, @MRP varchar(500) = NULL, @SameMRP varchar(500) = NULL, @MachName varchar(500) = NULL, @Location varchar(500) = NULL,
  @Firm varchar(500) = NULL
AS
BEGIN
  -- physical stock count: sets the counted quantity
  UPDATE APOS_PurchaseMaster SET QOH=CAST(@imqoh AS float) WHERE Item_Code=@Item_Code AND Location=@Location AND Firm=@Firm;
  IF @SameMRP='Y'
    UPDATE APOS_TempRate SET QOH=CAST(@imqoh AS float) WHERE Item_Code=@Item_Code AND MRP=@MRP AND Location=@Location AND Firm=@Firm;
END
GO
CREATE PROCEDURE SP_MANAGEQOH
  @Action varchar(500) = NULL, @Item_Code varchar(500) = NULL, @imfqoh varchar(500) = NULL, @imqoh varchar(500) = NULL, @imfreeqty varchar(500) = NULL,
  @ItemType varchar(500) = NULL, @MRP varchar(500) = NULL, @UC decimal(18,4) = NULL, @UnitType varchar(500) = NULL, @SameMRP varchar(500) = NULL,
  @Location varchar(500) = NULL, @Firm varchar(500) = NULL
AS
BEGIN
  -- billing calls '1' then '2' with the same row: '1' takes the billed quantity out of the item's stock
  -- (PurchaseMaster), '2' out of the stock of its MRP (TempRate); stock is kept in the main unit, and one main
  -- unit is @UC alternate units (a line in the alternate unit, 'AU', of 3 PCS with 1 BOX = 12 PCS takes 0.25 BOX).
  DECLARE @q float, @f float;
  SET @q = CAST(@imqoh AS float) / (CASE WHEN @UnitType='AU' THEN ISNULL(NULLIF(@UC,0),1) ELSE 1 END);
  SET @f = 0;
  IF @ItemType='Free' BEGIN SET @f = @q; SET @q = 0; END
  IF @Action='1'
    UPDATE APOS_PurchaseMaster SET QOH=ISNULL(QOH,0)-@q, FQOH=ISNULL(FQOH,0)-@f
    WHERE Item_Code=@Item_Code AND Location=@Location AND Firm=@Firm;
  IF @Action='2'
    UPDATE APOS_TempRate SET QOH=ISNULL(QOH,0)-@q WHERE Item_Code=@Item_Code AND MRP=@MRP AND Location=@Location AND Firm=@Firm;
END
GO
CREATE PROCEDURE SP_OPERATIONAL_LOG
  @Action varchar(500) = NULL, @FormName varchar(500) = NULL, @FormOperation varchar(500) = NULL, @FormTransactionNo varchar(500) = NULL,
  @FormReferenceNo varchar(500) = NULL, @OperationalId varchar(500) = NULL, @FormMachineName varchar(500) = NULL, @FormSGST varchar(500) = NULL,
  @FormCGST varchar(500) = NULL, @FormIGST varchar(500) = NULL, @FormGST varchar(500) = NULL, @FormCESS varchar(500) = NULL, @FormTaxableAmt
  varchar(500) = NULL, @FormNonTaxableAmt varchar(500) = NULL, @FormQuantity varchar(500) = NULL, @FormAmount varchar(500) = NULL, @FormPOS varchar(500)
  = NULL, @FormLocation varchar(500) = NULL, @FormSession varchar(500) = NULL, @FormFirm varchar(500) = NULL, @result varchar(50) = NULL OUTPUT
AS
BEGIN
  INSERT INTO AUTO_OPERATIONALLOG(FormName,FormOperation,FormTransactionNo,FormReferenceNo,OperationalId,FormMachineName,FormSGST,FormCGST,FormIGST,FormGST,FormCESS,FormTaxableAmt,FormNonTaxableAmt,FormQuantity,FormAmount,FormPOS,FormLocation,FormSession,FormFirm,LogDate)
  VALUES(@FormName,@FormOperation,@FormTransactionNo,@FormReferenceNo,@OperationalId,@FormMachineName,@FormSGST,@FormCGST,@FormIGST,@FormGST,@FormCESS,@FormTaxableAmt,@FormNonTaxableAmt,@FormQuantity,@FormAmount,@FormPOS,@FormLocation,@FormSession,@FormFirm,GETDATE());
  SET @result = 'Saved';
END
GO
CREATE PROCEDURE SP_OPNBAL_MASTER
  @Action varchar(500) = NULL, @OpnType varchar(500) = NULL, @OpnSCCode varchar(500) = NULL, @OpnBalType varchar(500) = NULL, @OpnBal decimal(18,4) =
  NULL, @OpnSession varchar(500) = NULL, @OpnFirm varchar(500) = NULL, @result varchar(50) = NULL OUTPUT
AS
BEGIN
  IF @Action='1'
  BEGIN
    DELETE FROM APOS_SCOpnBal WHERE OpnType=@OpnType AND OpnSCCode=@OpnSCCode AND OpnSession=@OpnSession AND OpnFirm=@OpnFirm;
    INSERT INTO APOS_SCOpnBal(OpnType,OpnSCCode,OpnBalType,OpnBal,OpnDebit,OpnCredit,OpnActive,OpnDate,OpnMDate,OpnSession,OpnFirm)
    VALUES(@OpnType,@OpnSCCode,@OpnBalType,@OpnBal,CASE WHEN @OpnBalType='Dr' THEN @OpnBal ELSE 0 END,CASE WHEN @OpnBalType='Cr' THEN @OpnBal ELSE 0 END,
      'Active',GETDATE(),GETDATE(),@OpnSession,@OpnFirm);
    SET @result = 'Saved';
  END
  ELSE IF @Action='2'
  BEGIN
    DELETE FROM APOS_SCOpnBal WHERE OpnType=@OpnType AND OpnSCCode=@OpnSCCode AND OpnSession=@OpnSession AND OpnFirm=@OpnFirm;
    SET @result = 'Deleted';
  END
END
GO
CREATE PROCEDURE SP_SMSTEXTCHECK
  @MessageType varchar(500) = NULL, @SMSType varchar(500) = NULL, @SMSText varchar(500) = NULL, @SMSStatus varchar(500) = NULL, @SMSFirm varchar(500) =
  NULL, @TEXTRETURN varchar(50) = NULL OUTPUT
AS
BEGIN
  IF EXISTS (SELECT 1 FROM AUTO_ConfigureSmsText WHERE MessageType=@MessageType AND SMSType=@SMSType AND SMSFirm=@SMSFirm)
  BEGIN
    UPDATE AUTO_ConfigureSmsText SET SMSText=@SMSText,SMSStatus=@SMSStatus WHERE MessageType=@MessageType AND SMSType=@SMSType AND SMSFirm=@SMSFirm;
    SET @TEXTRETURN = 'Record Updated Successfully';
  END
  ELSE
  BEGIN
    INSERT INTO AUTO_ConfigureSmsText(MessageType,SMSType,SMSText,SMSStatus,SMSFirm) VALUES(@MessageType,@SMSType,@SMSText,@SMSStatus,@SMSFirm);
    SET @TEXTRETURN = 'Record Saved Successfully';
  END
END
GO
CREATE PROCEDURE TEMPITEMRECORD
  @Action varchar(500) = NULL, @Item_Code varchar(500) = NULL, @Item_Description varchar(500) = NULL, @MRP varchar(500) = NULL, @MRDDISC varchar(500) =
  NULL, @MRD varchar(500) = NULL, @PMRDDISC varchar(500) = NULL, @PMRD varchar(500) = NULL, @Rate_F varchar(500) = NULL, @Rate_S varchar(500) = NULL,
  @Rate_T varchar(500) = NULL, @Sale_Tax varchar(500) = NULL, @MFG_Date datetime = NULL, @Expiry_Date datetime = NULL, @Pur_Cost varchar(500) = NULL,
  @Pur_Tax varchar(500) = NULL, @Pur_CostLP varchar(500) = NULL, @TRSupplier_Code varchar(500) = NULL, @ModifyDate datetime = NULL, @POS_Code
  varchar(500) = NULL, @Location varchar(500) = NULL, @Firm varchar(500) = NULL, @Opn_Bal varchar(500) = NULL, @QOH varchar(500) = NULL, @Free_Qty
  varchar(500) = NULL, @CreateDate datetime = NULL
AS
BEGIN
  IF @Action IN ('TIINSERT','TIMINSERT')
    INSERT INTO APOS_TempRate(Item_Code,MRP,POS_Code,Location,Firm,Opn_Bal,QOH,Free_Qty,CreateDate,Item_Description,MRDDISC,MRD,PMRDDISC,PMRD,Rate_F,Rate_S,Rate_T,Sale_Tax,MFG_Date,Expiry_Date,Pur_Cost,Pur_Tax,Pur_CostLP,TRSupplier_Code,ModifyDate)
    VALUES(@Item_Code,@MRP,@POS_Code,@Location,@Firm,@Opn_Bal,@QOH,@Free_Qty,@CreateDate,@Item_Description,@MRDDISC,@MRD,@PMRDDISC,@PMRD,@Rate_F,@Rate_S,@Rate_T,@Sale_Tax,@MFG_Date,@Expiry_Date,@Pur_Cost,@Pur_Tax,@Pur_CostLP,@TRSupplier_Code,@ModifyDate);
  ELSE IF @Action='TIUPDATE'
    UPDATE APOS_TempRate SET MRP=@MRP,Item_Description=@Item_Description,MRDDISC=@MRDDISC,MRD=@MRD,PMRDDISC=@PMRDDISC,PMRD=@PMRD,Rate_F=@Rate_F,Rate_S=@Rate_S,Rate_T=@Rate_T,Sale_Tax=@Sale_Tax,MFG_Date=@MFG_Date,Expiry_Date=@Expiry_Date,Pur_Cost=@Pur_Cost,Pur_Tax=@Pur_Tax,Pur_CostLP=@Pur_CostLP,TRSupplier_Code=@TRSupplier_Code,ModifyDate=@ModifyDate WHERE Item_Code=@Item_Code AND Location=@Location AND Firm=@Firm;
  ELSE IF @Action='TIMUPDATE'
    UPDATE APOS_TempRate SET Item_Description=@Item_Description,MRDDISC=@MRDDISC,MRD=@MRD,PMRDDISC=@PMRDDISC,PMRD=@PMRD,Rate_F=@Rate_F,Rate_S=@Rate_S,Rate_T=@Rate_T,Sale_Tax=@Sale_Tax,MFG_Date=@MFG_Date,Expiry_Date=@Expiry_Date,Pur_Cost=@Pur_Cost,Pur_Tax=@Pur_Tax,Pur_CostLP=@Pur_CostLP,TRSupplier_Code=@TRSupplier_Code,ModifyDate=@ModifyDate WHERE Item_Code=@Item_Code AND MRP=@MRP AND Location=@Location AND Firm=@Firm;
  ELSE IF @Action='TIDELETE'
    DELETE FROM APOS_TempRate WHERE Item_Code=@Item_Code AND Firm=@Firm;
  ELSE IF @Action='TIMDELETE'
    DELETE FROM APOS_TempRate WHERE Item_Code=@Item_Code AND MRP=@MRP AND Firm=@Firm;
END
GO
-- dbo.Split(text, separator): one row per part of the text, in DATA. Sale of Goods matches today's weekday against a
-- discount scheme's DiscDay list (POSBilling.DISCCHECK).
CREATE FUNCTION dbo.Split(@Text varchar(max), @Separator varchar(10))
RETURNS @Parts TABLE (DATA varchar(max))
AS
BEGIN
  DECLARE @At int = CHARINDEX(@Separator, @Text);
  WHILE @At > 0
  BEGIN
    INSERT INTO @Parts(DATA) VALUES(LEFT(@Text, @At - 1));
    SET @Text = SUBSTRING(@Text, @At + LEN(@Separator), LEN(@Text));
    SET @At = CHARINDEX(@Separator, @Text);
  END
  INSERT INTO @Parts(DATA) VALUES(@Text);
  RETURN;
END
GO
