-- Tables of the company database (see db/procedures.sql, db/seed.sql).
-- AUTO_City, AUTO_Drive and AUTO_State are also made by CreateCompany, hence the guards.

CREATE TABLE APOS_Acknowledge (
  Date datetime, SupplierCode varchar(250), InvoiceNo varchar(250), POSCode varchar(250), Session varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_ActiveFeature (
  Active varchar(250), Module_Name varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_AllHeader (
  Report_Header varchar(250), POS_Code varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_AR_CustSettlement (
  AR_ReceiptNo varchar(250), Type varchar(250), POS_Code varchar(250), Session varchar(250), Location varchar(250), Firm varchar(250), Cust_Code
  varchar(250), Cust_Name varchar(250), PInvoiceNo varchar(250), Settlement_Mode varchar(250), Received_Date datetime, Cash_Amt decimal(18,2),
  CrCard_Amt decimal(18,2), Cheque_Amt float, Cheque_No varchar(250), CBank_Name varchar(250), Transfer_Amt decimal(18,2), TBank_Name varchar(250), ACR
  decimal(18,2), Member_Credit varchar(250), MemParty_Credit varchar(250), Staff_Credit varchar(250), Loyality_Card decimal(18,2), Paid_Coupon
  varchar(250), PAYTM varchar(250), GPAY varchar(250), PHONEPE varchar(250), UPI varchar(250), AmazonPay varchar(250), BharatPe varchar(250), Point
  float, Point_Type varchar(250), DR float, CR float, SPReturn decimal(18,2), Narration varchar(max), CSABANK varchar(250), ReconStatus varchar(250),
  DPOS varchar(250), Credit_Amt decimal(18,2), Status varchar(250), SPReturnNo varchar(250), Wallet decimal(18,2), Offer decimal(18,2), VAT
  decimal(18,2), Round_Value decimal(18,2), Cust_CurrRecptAmt varchar(250), Advance_Amt decimal(18,2), PaymentDue varchar(250), PaymentDueDate datetime,
  BDueDays int, BillDueDate datetime, CNNo varchar(250), CNAmt decimal(18,2)
);
GO
CREATE TABLE APOS_AR_SuppSettlement (
  Session varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_ARAttributes (
  Active varchar(250), POS_Code varchar(250), Attributes varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_Attributes (
  Active varchar(250), Attributes varchar(250), Machine_Name varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_AutoSaveTime (
  TimeIn_Sec int
);
GO
CREATE TABLE APOS_Billing (
  Bill_Status varchar(250), Bill_No varchar(250), POS_Code varchar(250), Location varchar(250), Session varchar(250), Firm varchar(250), Sett_Type
  varchar(250), Date datetime, Item_Code varchar(250), Item_Description varchar(250), Quantity varchar(250), MRP varchar(250), Rate float, NetAmount
  float, Type varchar(250), Discount_Percentage varchar(250), VAT_Percentage varchar(250), Item_Rate varchar(250), SubTotal float, ST varchar(250), VT
  varchar(250), ST_Value float, VT_Value float, Discount float, VAT float, Tax_Code varchar(250), TRDDISCAMT varchar(250), Taxable_Amt float, NonTax_Amt
  float, Cust_Code varchar(250), S_No varchar(250), PartNo varchar(250), SerialNo bit, SUOM varchar(250), MUOM varchar(250), UC varchar(250), UnitType
  varchar(250), CessPer varchar(250), CessAmt float, PDISCAMT varchar(250), COUDISCAMT varchar(250), ITYPE varchar(250), FreeWith varchar(250),
  Other_Tax varchar(250), Sales_Tax varchar(250), RoundOff varchar(250), SPCommPer varchar(250), SPCommAmt varchar(250), SalePerson varchar(250), Prefix
  varchar(250), DPOS varchar(250), ConsCustCode varchar(250), TRDDISCPER varchar(250), PDISCPER varchar(250), COUDISCPER varchar(250), Pur_Cost
  varchar(250), APur_Cost varchar(250), IBSuppCode varchar(250), Pur_GST varchar(250)
);
GO
CREATE TABLE APOS_BillPrint (
  Bill_Status varchar(250), BillCancel_Date datetime, BillCancel_Time varchar(20), Bill_No varchar(250), POS_Code varchar(250), Location varchar(250),
  Session varchar(250), Firm varchar(250), Sett_Type varchar(250), Date datetime, Cash float, Card_No varchar(250), Loyality_Card decimal(18,2),
  Credit_Card float, Cust_Credit decimal(18,2), Cheque float, Cheque_No varchar(250), CBank_Name varchar(250), Transfer_Amt float, TBank_Name
  varchar(250), Sett_BillAmt float, Sett_Mode varchar(250), ACR decimal(18,2), Tender_Amt decimal(18,2), Bal_Amt decimal(18,2), Amount float, Cust_Code
  varchar(250), Voucher_No varchar(250), Paid_Coupon varchar(250), Sett_Date datetime, Remark varchar(250), Billing_Time varchar(20), VAT float,
  SubTotal float, Round_Value decimal(18,2), Taxable_Amt float, Discount float, Sale_Person varchar(250), Special_Discount decimal(18,2),
  Special_DiscAmt decimal(18,2), PointAmt_Discount float, ConsCustCode varchar(250), RCM varchar(250), PrintQRBill varchar(250), PrintSign varchar(250),
  ConsActive varchar(250), Cust_ShippingInfo varchar(250), CBillType varchar(250), Advance_Amt varchar(250), Balance_Amt varchar(250), OrderNo
  varchar(250), OrderType varchar(250), CDBalance varchar(250), CDType varchar(250), BuyerOrderNo varchar(250), BuyerOrderDate varchar(250), Cashier
  varchar(250), Insurance varchar(250), CNBNo varchar(250), CNAmt varchar(250), RBillNo varchar(250), Point float, Point_Type varchar(250),
  Point_Discount varchar(250), Offer varchar(250), PAYTM varchar(250), GPAY varchar(250), PHONEPE varchar(250), UPI varchar(250), CouCode varchar(250),
  CouAmt varchar(250), OLDPOINT varchar(250), PaymentDue varchar(250), PaymentDueDate varchar(250), Prefix varchar(250), RefPoint varchar(250),
  RefCust_Code varchar(250), NonTax_Amt float, Mul_SettMode varchar(250), Service_ChargeAmt float, Service_ChargePer float, VT_Value float, ST_Value
  float, Member_Credit varchar(250), MemParty_Credit varchar(250), Staff_Credit varchar(250), Coupon_Code varchar(250), Wallet decimal(18,2), CommPer
  varchar(250), CommAmt varchar(250), BarCodeBill varchar(250), BillModify_Date datetime, DPOS varchar(250), AmazonPay varchar(250), BharatPe
  varchar(250), BTCode varchar(250), BTName varchar(250), BCategory varchar(250), BProgramme varchar(250), BMemJoinDate varchar(250), BMemValidity
  varchar(250), BRemark varchar(250), Status varchar(250), Sales_Tax varchar(250), Other_Tax varchar(250), Freight varchar(250), Cust_Address
  varchar(250), Cust_Locality varchar(250), Cust_City varchar(250), Cust_State varchar(250), Cust_StateCode varchar(250), Cust_Country varchar(250),
  Cust_PinCode varchar(250), Title varchar(250), Cust_Name varchar(250), Cust_MobileNo varchar(250), Cust_EmailId varchar(250), Cust_PANNo varchar(250),
  Cust_AADHAR varchar(250), Cust_TINNo varchar(250), TotalCredit varchar(250), TM varchar(250), Transaction_No varchar(250), PF varchar(250), IGST
  varchar(250), Cess varchar(250), RefOldPoint float, Point_Given varchar(250), OADType varchar(250), PRESSKEY varchar(250), BInvoiceType varchar(250),
  BDueDays int, BillDueDate datetime
);
GO
CREATE TABLE APOS_Brand (
  Brand_Description varchar(250)
);
GO
CREATE TABLE APOS_ChangeTaxStructure (
  POS_Code varchar(250), Effect_Date datetime, Group_Code varchar(250), Old_TaxStruc varchar(250), New_TaxStruc varchar(250), Status varchar(250)
);
GO
CREATE TABLE APOS_ChooseState (
  State varchar(250)
);
GO
CREATE TABLE APOS_Credit (
  Item_Code varchar(250), Item_Description varchar(250), Quantity varchar(250), SubTotal float, Discount_Percentage varchar(250), Rate float,
  VAT_Percentage varchar(250), Discount float, Item_Rate varchar(250), VAT float, Taxable_Amt float, NonTax_Amt float, NetAmount float, Tax_Code
  varchar(250), VT varchar(250), CessAmt float, VT_Value float, ST varchar(250), ST_Value float, MRP varchar(250), Location varchar(250), Firm
  varchar(250), Bill_No varchar(250), POS_Code varchar(250), Session varchar(250), Cust_Code varchar(250), ITYPE varchar(250), Bill_Status varchar(250),
  Date datetime, CessPer varchar(250), Other_Tax varchar(250), Sales_Tax varchar(250)
);
GO
CREATE TABLE APOS_CreditPrint (
  Amount float, Cust_Code varchar(250), OInvoice varchar(250), Session varchar(250), Firm varchar(250), Bill_No varchar(250), SubTotal float,
  Bill_Status varchar(250), Date datetime, OInvDate varchar(250), OInvAmt varchar(250), RID varchar(250), Sett_Mode varchar(250), Round_Value
  varchar(250), POS_Code varchar(250), AdjOut int, Location varchar(250), Discount float, Freight varchar(250), VAT float, Taxable_Amt float, NonTax_Amt
  float, Special_DiscAmt varchar(250), Sale_Person varchar(250), Tender_Amt varchar(250), Bal_Amt varchar(250), Billing_Time varchar(250), Sett_BillAmt
  float, PointAmt_Discount float
);
GO
CREATE TABLE APOS_CTActive (
  GMemStatus varchar(250), GCust_Code varchar(250)
);
GO
CREATE TABLE APOS_CustBill (
  Cust_Code varchar(250), Cust_Name varchar(250), Comments varchar(250), Bill_No varchar(250), POS_Code varchar(250), Location varchar(250), Session
  varchar(250), Firm varchar(250), Address varchar(250), EmailId varchar(250), Mobile_No varchar(250), Credit_Limit varchar(250), LO_Date datetime,
  Cust_Title varchar(250), City varchar(250), GSTIN varchar(250), DPOS varchar(250), ConsCustCode varchar(250), ConsCustTitle varchar(250), ConsCustName
  varchar(250), ConsEmailId varchar(250), ConsMobileNo varchar(250), ConsGSTIN varchar(250)
);
GO
CREATE TABLE APOS_CustLedger (
  Date datetime, Cust_Code varchar(250), Total_bAmt varchar(250), Session varchar(250), Firm varchar(250), Current_Balance varchar(250), Total_Receipt
  decimal(18,2)
);
GO
CREATE TABLE APOS_Customer (
  Cust_Name nvarchar(250), Cust_Identifier nvarchar(250), Cust_MobileNo nvarchar(250), AD nvarchar(250), Value float, Point nvarchar(250), Cust_Code
  nvarchar(250), Cust_TINNO nvarchar(250), Cust_EmailId nvarchar(250), Title nvarchar(250), Cust_Address nvarchar(250), Cust_City nvarchar(250),
  Cust_State nvarchar(250), Cust_StateCode nvarchar(250), Cust_Country nvarchar(250), Cust_AADHAR nvarchar(250), Cust_Locality nvarchar(250),
  Cust_PinCode nvarchar(250), Cust_PANNo nvarchar(250), Cust_GRT nvarchar(250), Cust_CT nvarchar(250), Cust_PMBNo bit, Cust_Credit nvarchar(250),
  Cust_Status nvarchar(250), Cust_Source nvarchar(250), Cust_ShippingAddress varchar(250), Cust_PhoneNo nvarchar(250), Cust_Route nvarchar(250),
  Cust_DOB date, Cust_Gender nvarchar(250), Marital_Status nvarchar(250), Cust_SpouseName nvarchar(250), Cust_SpouseDOB date, Cust_MarriageDate date,
  Cust_InfoDate date, Cust_LoyalityEffDate date, Cust_Image varbinary(max), Cust_Like varchar(250), Cust_Dislike varchar(250), Vehical_Type
  varchar(250), Vehical_No varchar(250), Cust_Company varchar(250), Cust_Designation varchar(250), Cust_Profession varchar(250), Cust_Education
  varchar(250), FamilyMember varchar(250), LifeStyle varchar(250), Personality varchar(250), Cust_Remark varchar(250), Cust_Comment varchar(250),
  Loyality_Code varchar(250), Member_Type nvarchar(250), Cust_DOBTYPE nvarchar(250), Cust_StateType nvarchar(250), Cust_SalePerson varchar(250), DefCust
  nvarchar(250), DueDays int, Cust_SMS bit, CMID varchar(250), PreviousPoint nvarchar(250), Cust_CreditRating varchar(250), Cust_RateCard varchar(250),
  POS_Code varchar(250), Previous_Value nvarchar(250), Old_Card nvarchar(250), Location varchar(250), Session varchar(250), TCode varchar(250), TName
  varchar(250), Remark varchar(250), MemJoinDate varchar(250), MemValidity varchar(250), Category varchar(250), Programme varchar(250), Member_Status
  varchar(250), DPOS varchar(250)
);
GO
CREATE TABLE APOS_Customer_Credit (
  Customer_Code varchar(250), Description varchar(250), Type varchar(250), POS_Code varchar(250), Firm varchar(250), Credit_Limit varchar(250), Status
  bit
);
GO
CREATE TABLE APOS_Customer_Disc (
  Customer_Code varchar(250), Firm varchar(250), Group_Code varchar(250), Discount float, Discount_Valid datetime, Valid_To datetime, Active
  varchar(250), TaxActive varchar(250), TaxCode varchar(250)
);
GO
CREATE TABLE APOS_CustomerLevel (
  Member_Type varchar(250), Amount float, MAmount float, MUPoint decimal(18,2), MDAmt decimal(18,2)
);
GO
CREATE TABLE APOS_CustOrder (
  Session varchar(250), Firm varchar(250), OB_Date varchar(250), OB_Time varchar(250), OD_Date varchar(250), OD_Time varchar(250), Order_No
  varchar(250), Cust_Name varchar(250), Mobile_No varchar(250), Address varchar(250), POS_Code varchar(250)
);
GO
CREATE TABLE APOS_DayBook_CashHand (
  CashIn_Hand varchar(250), POS_Code varchar(250), Date datetime, Location varchar(250), Session varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_DayBook_Management (
  Date datetime, DPOS varchar(250), Settlement_Mode varchar(250), DayBook_Head varchar(250), Cash decimal(18,2), CBCard decimal(18,2), Cheque
  decimal(18,2), Credit decimal(18,2), Transfer_Amt decimal(18,2), ACR decimal(18,2), Loyalty_Card decimal(18,2), Wallet decimal(18,2), Paid_Coupon
  varchar(250), PAYTM varchar(250), GPAY varchar(250), PHONEPE varchar(250), UPI varchar(250), AmazonPay varchar(250), BharatPe varchar(250), Tender_Amt
  decimal(18,2), Balance_Amt decimal(18,2), Status varchar(250), Amount decimal(18,2), Pay_Amount decimal(18,2), Cashier varchar(250), ChequeNo
  varchar(250), ChequeBank varchar(250), TransferBank varchar(250), CSBANK varchar(250), Narration varchar(max), Location varchar(250), Session
  varchar(250), Firm varchar(250), POS_Code varchar(250), DayBook_Type varchar(250), Reference_No varchar(250), CNAmt varchar(250), TCASH float,
  Advance_Amt decimal(18,2), NonTaxAmt decimal(18,2), TaxableAmt decimal(18,2), Tax decimal(18,2), VT_Value decimal(18,2), ST_Value decimal(18,2), IGST
  decimal(18,2), Cess decimal(18,2), CNNo varchar(250)
);
GO
CREATE TABLE APOS_DayBook_Master (
  DBHead varchar(250)
);
GO
CREATE TABLE APOS_DayBook_OpenBal (
  Session varchar(250), Firm varchar(250), Date datetime, POS_Code varchar(250), Opening_Balance float, Location varchar(250)
);
GO
CREATE TABLE APOS_DefaultLocation (
  Location varchar(250), Default_Set varchar(5), Firm varchar(250), LocHeader varchar(250)
);
GO
CREATE TABLE APOS_DefaultPOS (
  POS_Code varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_DefaultReference (
  InvLoc varchar(250), OBS varchar(250), RecRefNo varchar(250), PmtRefNo varchar(250), POSBalRefNo varchar(250), POSOrderRefNo varchar(250), GenCustCode
  varchar(250), ItemCodeAutoGenCheck varchar(250), ItemCodeAutoGen varchar(250), CatAutoGenCheck varchar(250), CatAutoGen varchar(250), ARRefNo
  varchar(250), SerCustMobCard varchar(250), YNTSsnProduct bit
);
GO
CREATE TABLE APOS_DefaultSettHead (
  Settlement_Head varchar(250)
);
GO
CREATE TABLE APOS_DefaultTitle (
  Default_Title varchar(250)
);
GO
CREATE TABLE APOS_Discount_Master (
  Discount_Code varchar(250), POS_Code varchar(250), Firm varchar(250), Discount float, Code varchar(250), DiscAmt varchar(250), Billed varchar(250),
  Free_Qty float, Free_Item varchar(250), Happy_Rate varchar(250), Off_Billed float, Off_Discount varchar(250), Off_DiscAmt float, Off_BilledS float,
  Off_DiscountS varchar(250), Off_DiscAmtS float, Active varchar(250), Description varchar(250), Type varchar(250), Discount_Type varchar(250),
  From_Date varchar(250), To_Date varchar(250), From_Time varchar(20), To_Time varchar(20), DiscRange_From varchar(250), DiscRange_To varchar(250),
  Group_Code varchar(250), Category varchar(250), Discount_Status varchar(250), Discount_Flag varchar(250), Days varchar(250), Applicable_On
  varchar(250)
);
GO
CREATE TABLE APOS_Group_Master (
  GroupCode varchar(250), Firm varchar(250), POS_Code varchar(250), POS varchar(250), Commodity_Code varchar(250)
);
GO
CREATE TABLE APOS_IPOperator (
  POS_Code varchar(250), IP_OP varchar(250), Active varchar(250)
);
GO
CREATE TABLE APOS_Item_Category_Master (
  Item_Description varchar(250), Firm varchar(250), Item_Code varchar(250), HSN varchar(250)
);
GO
CREATE TABLE APOS_Item_Master (
  Rate float, Item_Code nvarchar(250), POS_Code nvarchar(250), Tax nvarchar(250), Firm nvarchar(250), Item_Group nvarchar(250), Purchase_Tax
  nvarchar(250), Item_Category nvarchar(250), Description nvarchar(250), Purchase_Cost nvarchar(250), Batch_No varchar(250), Expiry_Date datetime,
  Location varchar(250), Short_Code nvarchar(250), Alias_Name nvarchar(250), Brand nvarchar(250), Size varchar(250), UOM nvarchar(250), BarCode
  nvarchar(250), MRP nvarchar(250), Opening_Balance nvarchar(250), BarCode_Print nvarchar(250), Tax_Type nvarchar(250), HSN nvarchar(250), EANCode
  nvarchar(250), QOH nvarchar(250), Free_Qty nvarchar(250), FQOH nvarchar(250), ReOrder_Qty nvarchar(250), ReOrder_Level nvarchar(250), Minimum_Level
  nvarchar(250), Maximum_Level nvarchar(250), Expire nvarchar(250), Effect_From datetime, Active nvarchar(250), Open_Rate varchar(250), Qty_SubItem
  varchar(250), Color varchar(250), Second_Rate varchar(250), IMActAltUOM bit, IMAlterUOM varchar(250), IMUnitConversion varchar(250), MFG_Date
  varchar(250), POS_Balance varchar(250), Combo_Item varchar(250), Pershiable_Item varchar(250), No_Days varchar(250), Combo_Type varchar(250)
);
GO
CREATE TABLE APOS_LocationAssign (
  Location varchar(250), POS_Code varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_Loyality (
  Loyality_Code varchar(250)
);
GO
CREATE TABLE APOS_Message (
  SMS_Message varchar(max), EMAIL_Message varchar(max), Type varchar(250)
);
GO
CREATE TABLE APOS_OrderBooking (
  Session varchar(250), Firm varchar(250), Order_Status varchar(250), Order_No varchar(250), POS_Code varchar(250), Location varchar(250), OBill_No
  varchar(250), S_No varchar(250), Item_Code varchar(250), PartNo varchar(250), Item_Description varchar(250), Rate float, Quantity varchar(250),
  Item_Rate varchar(250), SubTotal float, SerialNo bit, Discount_Percentage varchar(250), VAT_Percentage varchar(250), Discount float, VAT float,
  Taxable_Amt float, NonTax_Amt float, NetAmount float, Type varchar(250), FreeWith varchar(250), Tax_Code varchar(250), VT varchar(250), VT_Value
  float, ST varchar(250), ST_Value float, MRP varchar(250), ITYPE varchar(250), CessPer varchar(250), CessAmt float, SalePerson varchar(250), SPCommPer
  varchar(250), SPCommAmt varchar(250), Pur_Cost varchar(250), APur_Cost varchar(250), IBSuppCode varchar(250), Pur_GST varchar(250), SUOM varchar(250),
  MUOM varchar(250), UC varchar(250), UnitType varchar(250), Date datetime, Cust_Code varchar(250), BQTY varchar(250), Order_Type
  varchar(250)
);
GO
CREATE TABLE APOS_OrderPrint (
  Session varchar(250), Firm varchar(250), Order_No varchar(250), POS_Code varchar(250), Order_Status varchar(250), Location varchar(250), Order_Type
  varchar(250), OPBill_No varchar(250), SubTotal float, Amount float, Discount float, VAT float, Taxable_Amt float, NonTax_Amt float, Advance_Amt
  varchar(250), Cust_Code varchar(250), Service_ChargeAmt float, Service_ChargePer float, StateType varchar(250), Pick_Person varchar(250), CreateId
  varchar(250), CreatedBy varchar(250), Delivery_Message varchar(250), Billing_Instruction varchar(250)
);
GO
CREATE TABLE APOS_OTRATE (
  OT_Rate varchar(250), OT_ICode varchar(250), OT_Type varchar(250), OT_POSCode varchar(250), OT_Firm varchar(250)
);
GO
CREATE TABLE APOS_PENonTotal (
  VAT float, Amount float, DiscPer varchar(250), DiscAmt varchar(250), Round_Value varchar(250), SchemeAmt varchar(250), CDDispAmt varchar(250),
  Other_Charge varchar(250), Location varchar(250), Reference_No varchar(250), Session varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_PETotal (
  Session varchar(250), Firm varchar(250), VAT float, VT1 float, VT4 float, ST1 float, VT12 float, ST2 float, VT5 float, VT14 float, ST14 float, IGST5
  float, IGST12 float, IGST18 float, IGST28 float, Amount float, TaxPayable varchar(250), Eligible varchar(250), Reference_No varchar(250), Location
  varchar(250), TaxableAmt float, CESS varchar(250), PETType varchar(250), Status varchar(250), Round_Value varchar(250), Remark varchar(250), DiscAmt
  varchar(250), DiscPer varchar(250), SchemeAmt varchar(250), CDDispAmt varchar(250), Other_Charge varchar(250), GST28 varchar(250), GST18 varchar(250),
  GST12 varchar(250), GST5 varchar(250), Transporter varchar(250), VehicleNo varchar(250), LRNO varchar(250), POSupply varchar(250), OrderNo
  varchar(250), OrderDate varchar(250), CGST3 varchar(250), SGST3 varchar(250), GST3 varchar(250), DCNNO varchar(250), DCNAMOUNT varchar(250), SETTMODE
  varchar(250)
);
GO
CREATE TABLE APOS_Physical_Stock (
  Session varchar(250), Firm varchar(250), POS_Code varchar(250), Help_On varchar(250), S_No varchar(250), Item_Code varchar(250), Item_Description
  varchar(250), Unit varchar(250), MRP varchar(250), QOH float, Phy_QOH varchar(250), Min_Level varchar(250), Max_Level varchar(250), Box_Location
  varchar(250), Box_Column varchar(250), Box_Box varchar(250), Date datetime, Time varchar(250), Location varchar(250), Item_Category varchar(250)
);
GO
CREATE TABLE APOS_PointCalculation (
  Minimum_Value varchar(250), Maximum_Value varchar(250), Percentage varchar(250)
);
GO
CREATE TABLE APOS_POTotal (
  Session varchar(250), Firm varchar(250), VAT float, Amount float, Location varchar(250), Reference_No varchar(250)
);
GO
CREATE TABLE APOS_PreTransactionType (
  PreTransaction_Type varchar(250), CheckTableType varchar(250), CheckColumnType varchar(250), CheckColumnPos varchar(250), CheckColumnLoc varchar(250),
  CheckPos varchar(250), CheckLocation varchar(250), CheckSsn varchar(250), CheckFirm varchar(250), TrnType varchar(250), PrefixType varchar(250)
);
GO
CREATE TABLE APOS_Purchase_Master (
  UOM varchar(250), QOH float, Item_Code varchar(250), Location varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_PurchaseEntry (
  Date datetime, Supplier_Code varchar(250), Pur_EntryNo varchar(250), Location varchar(250), Session varchar(250), Firm varchar(250), S_No
  varchar(250), Reference_No varchar(250), Expiry_Date datetime, Free_Qty float, Batch_No varchar(250), Item_Code varchar(250), Item_Description
  varchar(250), UOM varchar(250), Rate float, Quantity varchar(250), Amount float, Tax varchar(250), Supplier_Name varchar(250), Employee_Code
  varchar(250), Employee_Name varchar(250), VT_Value float, ST_Value float, DiscAmt varchar(250), DiscPer varchar(250), CessAmt float, Tax_Amt float,
  Pur_Cost varchar(250), Cal_Amt varchar(250), Cal_Vat varchar(250), NonTax_Amt float, PEType varchar(250), PESTATUS varchar(250), VT varchar(250), ST
  varchar(250), PEDATE datetime, MRP varchar(250), PartNo varchar(250), PONO varchar(250)
);
GO
CREATE TABLE APOS_PurchaseMaster (
  FQOH float, QOH float, Free_Qty float, Item_Code nvarchar(250), Location nvarchar(250), Firm nvarchar(250), Short_Code nvarchar(250), Alias_Name
  varchar(250), Category nvarchar(250), Item_Group nvarchar(250), HSN nvarchar(250), UOM nvarchar(250), Expiry_Date datetime, Expire nvarchar(250),
  Purchase_Cost nvarchar(250), Item_Description nvarchar(250), ActAltUOM bit, AlterUOM varchar(250), UnitConversion decimal(18,2), Opening_Balance
  nvarchar(250), MRP nvarchar(250), Item_PrintName varchar(250), BarCode nvarchar(250), IType varchar(250), BarCode_Print nvarchar(250), Disc_Type
  nvarchar(250), ReOrder_Qty nvarchar(250), ReOrder_Level nvarchar(250), Minimum_Level decimal(18,2), Maximum_Level decimal(18,2), PRDIMAGE
  varbinary(max), Active varchar(250), BoxLocation varchar(250), BoxColumn varchar(250), BoxBox varchar(250), Pair varchar(250), Carton varchar(250),
  Brand varchar(250), Supplier_Code varchar(250), Purchase_CostLP varchar(250), CessPer varchar(250), SerialNo bit, SerialNoGrp bit, TrackInv bit,
  OpnRate varchar(250), Manufacturer varchar(250), Tax varchar(250), MFG_Date datetime, MRDDISC varchar(250), MRD varchar(250), PMRDDISC varchar(250),
  PMRD varchar(250), Create_Date datetime, CreateId varchar(250), CreateName varchar(250), Modify_Date datetime, ModifyId varchar(250), ModifyName
  varchar(250)
);
GO
CREATE TABLE APOS_PurchaseNonEntry (
  S_No varchar(250), Location varchar(250), Pur_EntryNo varchar(250), Reference_No varchar(250), Date datetime, Expiry_Date datetime, Free_Qty float,
  Batch_No varchar(250), Item_Code varchar(250), Item_Description varchar(250), UOM varchar(250), Rate float, Pur_Cost varchar(250), Quantity
  varchar(250), Amount float, Cal_Vat varchar(250), Cal_Amt varchar(250), Tax varchar(250), Supplier_Code varchar(250), Supplier_Name varchar(250),
  Employee_Code varchar(250), Employee_Name varchar(250), Session varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_PurchaseOrder (
  Session varchar(250), Firm varchar(250), Location varchar(250), Pur_OrderNo varchar(250), Reference_No varchar(250), S_No varchar(250), Date datetime,
  Item_Code varchar(250), Item_Description varchar(250), UOM varchar(250), Rate float, Quantity varchar(250), Amount float, Supplier_Code varchar(250),
  Supplier_Name varchar(250), Employee_Code varchar(250), Employee_Name varchar(250), Tax varchar(250), Cal_Vat varchar(250), Cal_Amt varchar(250)
);
GO
CREATE TABLE APOS_ReportPath (
  ReportPath varchar(250)
);
GO
CREATE TABLE APOS_Return (
  Session varchar(250), Firm varchar(250), S_No varchar(250), POS_Code varchar(250), Reference_No varchar(250), Date datetime, Supplier_Code
  varchar(250), Supplier_Name varchar(250), Remark varchar(250), Item_Code varchar(250), Item_Description varchar(250), Unit varchar(250), Rate float,
  Quantity varchar(250), Amount float, Tax varchar(250), Cal_Vat varchar(250), Cal_Amt varchar(250), Pur_Cost varchar(250), Tax_Amt float, DiscPer
  varchar(250), DiscAmt varchar(250), NonTax_Amt float, VT varchar(250), VT_Value float, ST varchar(250), ST_Value float, MRP varchar(250), CessPer
  varchar(250), CessAmt float
);
GO
CREATE TABLE APOS_RoundOff (
  RoundOffTax float, RoundOffValue float, Tax_Type varchar(250), Value_Type varchar(250)
);
GO
CREATE TABLE APOS_RTotal (
  Session varchar(250), Firm varchar(250), PurInvoice varchar(250), PurInvDate varchar(250), PurInvAmt varchar(250), DNNo varchar(250), Eligible
  varchar(250), Amount float, RID varchar(250), TaxableAmt float, VAT float, Reference_No varchar(250), Location varchar(250)
);
GO
CREATE TABLE APOS_SaleInfo (
  POS_Code varchar(250), Firm varchar(250), Default_SettlementMode varchar(250), Bill_Type varchar(250), Copies int, Background_Image varbinary(max),
  Other_Info varchar(max), Company_Name varchar(250), Company_Code varchar(250), Bill_Header varchar(max), Bill_Footer varchar(max), PrintImage bit,
  SignImage varbinary(max), PrintSignImage bit, PrintPaymentQR bit, PrintTaxInfo bit, SBS varchar(250), Bill_Printing varchar(250), Coupon_Type
  varchar(250), Coupon_Copies int, Coupon_Print bit, ED bit, CouponSection varchar(250), POS_Description varchar(250), POS_Type varchar(250),
  Order_Printing varchar(250), Order_Type varchar(250), Order_Copies int, Cancel_Type varchar(250), Cancel_Copies int, Cancel_Print varchar(250),
  Wallet_Type varchar(250), Wallet_Copies int, Wallet_Print bit, DayEnd_Type varchar(250), DayEnd_Copies int, DayEnd_Print bit, Hold_Type varchar(250),
  Hold_Copies int, Hold_Print bit, LineFeed_Before varchar(250), LineFeed_After varchar(250), OE_Header varchar(max), OE_Footer varchar(max)
);
GO
CREATE TABLE APOS_SCOpnBal (
  OpnBalType varchar(250), OpnDebit decimal(18,2), OpnCredit decimal(18,2), OpnSCCode varchar(250), OpnSession varchar(250), OpnFirm varchar(250),
  OpnActive varchar(250), OpnMDate datetime, OpnType varchar(250), OpnDate datetime, OpnBal decimal(18,2)
);
GO
CREATE TABLE APOS_Series_Master (
  OrderBill varchar(250), Series_No varchar(250), Skip_Digit varchar(250), Reset_Daily varchar(250), Reset_Weekly varchar(250), Reset_Monthly
  varchar(250), POS_Code varchar(250), Manual varchar(250), SBS varchar(250), Type varchar(5), Session varchar(250), Firm varchar(250), Current_No
  varchar(250), Remark varchar(250), Create_Date varchar(20), SeriesChar varchar(250), SeriesPrefix varchar(250)
);
GO
CREATE TABLE APOS_Settlement_Master (
  Settlement_Mode varchar(250), Settlement_Code varchar(250), Description varchar(250), Commision varchar(250), Active_PQR varchar(250)
);
GO
CREATE TABLE APOS_SubItem (
  Rate float, Item_Code varchar(250), Color varchar(250), Size varchar(250), Location varchar(250), Firm varchar(250), POS_Code varchar(250)
);
GO
CREATE TABLE APOS_Supplier_Master (
  StateCode varchar(250), StateType varchar(250), RegType varchar(250), SuppType varchar(250), LST_No varchar(250), Supplier_Code varchar(250),
  Supplier_Name varchar(250), Designation varchar(250), Address varchar(250), CityName varchar(250), StateName varchar(250), CountryName varchar(250),
  PinCode varchar(250), PhoneNo varchar(250), MobileNo varchar(250), Fax varchar(250), EmailId varchar(250), LST_Date varchar(250)
);
GO
CREATE TABLE APOS_Supplier_Payment (
  Opn_BalanceDr varchar(250), Opn_BalanceCr varchar(250), Supp_Code varchar(250), SuppActive varchar(250), Session varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_Tax_Structure (
  Tax_Structure_Code varchar(250), Status varchar(250), Tax_Code varchar(250), Tax_Type varchar(250), Factor varchar(250), TaxOn varchar(250), STax
  varchar(250), Cummulative_Type varchar(250), Tax_Serial_No varchar(250), S_No varchar(250), TaxOnDiscount varchar(250)
);
GO
CREATE TABLE APOS_Temp_ItemMaster (
  Purchase_Cost varchar(250), Opening_Balance float, Item_Status varchar(250), Free_Qty float, Batch_No varchar(250), Expiry_Date datetime, FQOH float,
  Rate float, Item_Code varchar(250), Item_Description varchar(250), Location varchar(250), Firm varchar(250)
);
GO
CREATE TABLE APOS_TempCustomer (
  Customer_Code varchar(250), POS_Code varchar(250), Machine_Name varchar(250)
);
GO
CREATE TABLE APOS_TempRate (
  QOH decimal(18,2), Free_Qty nvarchar(250), Item_Code nvarchar(250), Location nvarchar(250), Firm nvarchar(250), MRP nvarchar(250), Sale_Tax
  varchar(250), POS_Code nvarchar(250), Pur_Tax varchar(250), Item_Description nvarchar(250), Opn_Bal nvarchar(250), Rate_F nvarchar(250), Rate_S
  nvarchar(250), Rate_T nvarchar(250), Expiry_Date datetime, Pur_Cost nvarchar(250), TR_Id int IDENTITY(1,1), MRDDISC varchar(250), MRD varchar(250),
  PMRDDISC varchar(250), PMRD varchar(250), Pur_CostLP varchar(250), ModifyDate varchar(250), CreateDate datetime, MFG_Date datetime, TRSupplier_Code
  varchar(250)
);
GO
CREATE TABLE APOS_TempSeries (
  Current_No varchar(250), Firm varchar(250), Type varchar(250), Session varchar(250), POS_Code varchar(250), Machine_Name varchar(250)
);
GO
CREATE TABLE APOS_Title (
  Title varchar(250), Title_Id int IDENTITY(1,1)
);
GO
CREATE TABLE APOS_Transaction_Type (
  Ref_Auto int, Prefix varchar(250), Transaction_Description varchar(250), Transaction_Location varchar(250), Session varchar(250), Firm varchar(250),
  Reference_No varchar(30), Transaction_Type varchar(250), LTrnType varchar(250), Transaction_Id int IDENTITY(1,1)
);
GO
CREATE TABLE APOS_Transfer_Internal (
  Session varchar(250), Firm varchar(250), From_Location varchar(250), Date datetime, Reference_No varchar(250), To_Location varchar(250), Received_By
  varchar(250), Received_Name varchar(250), Item_Code varchar(250), Item_Description varchar(250), UOM varchar(250), Rate float, Quantity varchar(250),
  Amount float, Tax_Code varchar(250)
);
GO
CREATE TABLE APOS_Transfer_Issue (
  Session varchar(250), Firm varchar(250), Location varchar(250), Date datetime, Turn_UOM varchar(250), Remark varchar(250), Quantity varchar(250),
  Item_Code varchar(250), Reference_No varchar(250), Item_Description varchar(250), UOM varchar(250), Rate float, Amount float, Tax_Code varchar(250),
  Item_Remark varchar(250), Cal_Vat varchar(250), Cal_Amt varchar(250), Pur_Cost varchar(250), Tax_Amt float, DiscPer varchar(250), DiscAmt
  varchar(250), NonTax_Amt float, VT varchar(250), VT_Value float, ST varchar(250), ST_Value float, MRP varchar(250), CessPer varchar(250), CessAmt
  float, RoundValue varchar(250), TIPartNo varchar(250), TISTATUS varchar(250)
);
GO
CREATE TABLE APOS_Transfer_Receipt (
  Session varchar(250), Firm varchar(250), Location varchar(250), Date datetime, Reference_No varchar(250), Quantity varchar(250), Item_Code
  varchar(250), Turn_UOM varchar(250), Remark varchar(250), Item_Description varchar(250), UOM varchar(250), Rate float, Amount float, Tax_Structure
  varchar(250), Item_Remark varchar(250), Cal_Vat varchar(250), Cal_Amt varchar(250), Pur_Cost varchar(250), Tax_Amt float, DiscPer varchar(250),
  DiscAmt varchar(250), NonTax_Amt float, VT varchar(250), VT_Value float, ST varchar(250), ST_Value float, MRP varchar(250), CessPer varchar(250),
  CessAmt float, RoundValue varchar(250), TRPartNo varchar(250), TRSTATUS varchar(250)
);
GO
CREATE TABLE APOS_USEDPoint (
  UPoint decimal(18,2), DAmt decimal(18,2), Card_No varchar(250), Customer_Name varchar(250), Mobile_No varchar(250)
);
GO
CREATE TABLE APOS_UserHelp (
  User_Help varchar(250)
);
GO
CREATE TABLE APOS_Wastage (
  Session varchar(250), Firm varchar(250), POS_Code varchar(250), Date datetime, Reference_No varchar(250), Quantity varchar(250), Item_Code
  varchar(250)
);
GO
CREATE TABLE APOS_WETOTAL (
  Session varchar(250), Firm varchar(250)
);
GO
CREATE TABLE AUTO_Bank (
  Bank_Name varchar(250), AccountName varchar(250), AccountNo varchar(250), IFSCCode varchar(250), UPI varchar(250), UPIENCODEDSIGN varchar(250),
  UPIORGID varchar(250), DefQR varchar(250), DefBank int
);
GO
CREATE TABLE AUTO_BANKBALANCE (
  Date datetime, PartyCode varchar(250), PartyName varchar(250), SETTMODE varchar(250), Bank_Name varchar(250), Receipt decimal(18,2), Payment
  decimal(18,2), ChequeNo varchar(250), ChequeBank varchar(250), TransferBank varchar(250), Narration varchar(max), Status varchar(250), DPOS
  varchar(250), RPNO varchar(250), POS_Code varchar(250), Location varchar(250), Firm varchar(250), Session varchar(250), Type varchar(250), ATYPE
  varchar(250)
);
GO
CREATE TABLE AUTO_BankMaster (
  BankName varchar(250)
);
GO
CREATE TABLE AUTO_BILLTYPE (
  Bill_Type varchar(250), Print_Type varchar(250), PaperType varchar(20)
);
GO
CREATE TABLE AUTO_CAQUERY (
  CAQuery varchar(max), CADate datetime, CAStatus int, CAType varchar(250), QueryType varchar(250)
);
GO
CREATE TABLE AUTO_CDPOS (
  POSNAME varchar(250), MACHINENAME varchar(250), Firm varchar(250), PDEFAULT varchar(250)
);
GO
CREATE TABLE AUTO_CHECKDISC (
  DiscCode varchar(250), POS_Code varchar(250), Firm varchar(250), DiscType varchar(250), FrmDate datetime, ToDate datetime, FrmTime varchar(20), ToTime
  varchar(20), DiscDay varchar(250), Active varchar(250)
);
GO
IF OBJECT_ID('AUTO_City') IS NULL
CREATE TABLE AUTO_City (
  City nvarchar(50), State nvarchar(50), Country nvarchar(50), Firm nvarchar(120), Session nvarchar(20)
);
GO
CREATE TABLE AUTO_Color (
  Color varchar(250)
);
GO
CREATE TABLE AUTO_ConfigureSmsText (
  SMSText varchar(max), SMSStatus varchar(250), MessageType varchar(250), SMSType varchar(250), SMSFirm varchar(250)
);
GO
CREATE TABLE AUTO_Country (
  Country varchar(250)
);
GO
CREATE TABLE AUTO_COUPON (
  Cust_Code varchar(250), POS_Code varchar(250), DPOS varchar(250), CouponNo varchar(250), BarCouponNo varchar(250), BillNo varchar(250), BillAmount
  varchar(250), BillActAmount varchar(250), CouponAmt varchar(250), CouDate datetime, ActFromDate datetime, ActToDate datetime, GU varchar(250), Session
  varchar(250), Firm varchar(250), ABillNo varchar(250), ABillDate datetime
);
GO
CREATE TABLE AUTO_COUPONRANGE (
  MinAmount varchar(250), MaxAmount varchar(250), Active varchar(250), EndDate datetime, CouAmount varchar(250), FromDate varchar(250), ToDate datetime
);
GO
CREATE TABLE AUTO_CustomerType (
  CustomerType varchar(250), TypeSequence varchar(250), CTypeId int IDENTITY(1,1)
);
GO
CREATE TABLE AUTO_DAYENDINFO (
  MName varchar(250), DayStart varchar(250), DayEnd varchar(250), DayEndDate datetime, Session varchar(250), Firm varchar(250), Date datetime, StartTime
  varchar(20), EndTime varchar(20)
);
GO
CREATE TABLE AUTO_DBConfig (
  TOTITEM varchar(500), TOTEMP varchar(500), TOTSUPP varchar(500), TOTCUST varchar(500), TOTBILL varchar(500), TOTSR varchar(500), TOTPUR varchar(500),
  TOTWAST varchar(500), TOTRETURN varchar(500), TOTTISSUE varchar(500), TOTTRECEIPT varchar(500), TOTTINTERNAL varchar(500), TOTAR varchar(500), TOTAS
  varchar(500), TOTDB varchar(500), TOTORDER varchar(500), TOTJOB varchar(500), TOTPACKAGE varchar(500), TOTPOS varchar(500), TOTFIRM varchar(500),
  PLANTYPE varchar(500), DF varchar(500), SESSION varchar(250), FIRM varchar(250)
);
GO
CREATE TABLE AUTO_DefaultMsgType (
  MessageType varchar(250), DefMsg int, DefMsgId int IDENTITY(1,1)
);
GO
CREATE TABLE AUTO_DefDiscMargin (
  DefDiscMargin varchar(250)
);
GO
IF OBJECT_ID('AUTO_Drive') IS NULL
CREATE TABLE AUTO_Drive (
  Drive nvarchar(max)
);
GO
CREATE TABLE AUTO_EDSETUP (
  EDType varchar(50), MName varchar(250), Firm varchar(250), ActivatePD bit, ActivateCD bit, MsgL1 nvarchar(45), MsgL2 nvarchar(45), SetDefault bit,
  ComPort varchar(15), CodePage varchar(12), ScreenNo int, POSScreenDisplay bit, BillQRDisplay bit, DefaultScreenDisplay bit, StartSequence int,
  EndSequence int, OutputString nvarchar(45), CommParameterSetting varchar(45), SerialPort varchar(20)
);
GO
CREATE TABLE AUTO_EMPINCENTIVE (
  Session varchar(250), Firm varchar(250)
);
GO
CREATE TABLE AUTO_Employee (
  Employee_Id varchar(250), Employee_Name varchar(250), Status varchar(250), Mobile_No varchar(250), Designation varchar(250), Commision varchar(20),
  Emp_Image varbinary(max)
);
GO
CREATE TABLE AUTO_EmployeeAttendance (
  Employee_Id varchar(250), Employee_Name varchar(250), Date datetime, Present varchar(250), Absent varchar(250), Leave varchar(250), Holiday
  varchar(250), Time varchar(250), Mod_Time varchar(250)
);
GO
CREATE TABLE AUTO_EMPPMTCOMM (
  EmpId varchar(250), EmpName varchar(250), PmtCommModifyDate datetime, PmtCommType varchar(250), PmtCommAmt decimal(18,2), PmtCommSettMode
  varchar(250), PmtCommRemark varchar(250), PmtCommNo varchar(250), PmtCommSession varchar(250), PmtCommFirm varchar(250), PmtCommDate datetime,
  PmtCommInsertDate datetime, PmtCommStatus varchar(250)
);
GO
CREATE TABLE AUTO_Firm (
  Company_Name varchar(250), Address varchar(250), Address1 varchar(250), TIN_No varchar(250), Office_PhoneNo varchar(250), City varchar(250), State
  varchar(250), Country varchar(250), PinCode varchar(250), Email varchar(250), Contact_Person varchar(250), CS_Name varchar(250)
);
GO
CREATE TABLE AUTO_FirmNo (
  Firm_No varchar(500)
);
GO
CREATE TABLE AUTO_FTPINFO (
  ServerName varchar(250), UserId varchar(250), Password varchar(250), DatabaseName varchar(250), FtpHost varchar(250), FtpPath varchar(250), FtpUid
  varchar(250), FtpPwd varchar(250), GDriveFolderId varchar(250), OAuthClientId varchar(250), OAuthClientSecret varchar(250), ReceiverMailId
  varchar(250), SenderMailId varchar(250), SenderPassword varchar(250), BackupPath varchar(250), PathLink varchar(250), BackupTime varchar(250), Active
  varchar(500), Location varchar(250), Session varchar(250), Firm varchar(250)
);
GO
CREATE TABLE AUTO_InvoiceType (
  InvoiceType varchar(250), DefInvType int, InvTypeId int IDENTITY(1,1)
);
GO
CREATE TABLE AUTO_ItemDiscOrder (
  DiscName varchar(250), DiscOrder varchar(250)
);
GO
CREATE TABLE AUTO_Location (
  Locality_Name varchar(250)
);
GO
CREATE TABLE AUTO_Login (
  User_Password varchar(500), User_Id varchar(500), Company_Code varchar(250), User_Level varchar(250), Logged int, Status varchar(250)
);
GO
CREATE TABLE AUTO_MailSetup (
  Firm varchar(250), SMailId varchar(250), SMailPWD varchar(500), RMailId varchar(250), DefPOS varchar(250)
);
GO
CREATE TABLE AUTO_OPERATIONALLOG (
  FormName varchar(250), FormOperation varchar(250), FormTransactionNo varchar(250), FormReferenceNo varchar(250), OperationalId varchar(250),
  FormMachineName varchar(250), FormSGST varchar(50), FormCGST varchar(50), FormIGST varchar(50), FormGST varchar(50), FormCESS varchar(50),
  FormTaxableAmt varchar(50), FormNonTaxableAmt varchar(50), FormQuantity varchar(50), FormAmount varchar(50), FormPOS varchar(250), FormLocation
  varchar(250), FormSession varchar(250), FormFirm varchar(250), LogDate datetime
);
GO
CREATE TABLE AUTO_Operator (
  Type varchar(250)
);
GO
CREATE TABLE AUTO_ORDER (
  Session varchar(250), Firm varchar(250)
);
GO
CREATE TABLE AUTO_ORDERPRINT (
  Session varchar(250), Firm varchar(250)
);
GO
CREATE TABLE AUTO_ORDERTYPE (
  Order_Type varchar(250), IsShow varchar(5)
);
GO
CREATE TABLE AUTO_PCPOS (
  Level varchar(250), System_Name varchar(250)
);
GO
CREATE TABLE AUTO_PNTSMS (
  MobileNo varchar(250), smstext varchar(max), CUSTCARD varchar(250), CURRPOINT float, TOTALPOINT varchar(250), DPOS varchar(250), sResponse
  varchar(max), SendDate datetime
);
GO
CREATE TABLE AUTO_PrinterSetup (
  PrinterName varchar(250), IsGeneric varchar(250), PrintType varchar(250), PaperType varchar(250), MachineName varchar(250), IsDefault int, Firm
  varchar(250)
);
GO
CREATE TABLE AUTO_ReportSetup (
  Attributes varchar(250), Active varchar(250)
);
GO
CREATE TABLE AUTO_SALESBOM (
  Item_Code varchar(250), BOM_ItemCode varchar(250), BOM_Qty decimal(18,3), Firm varchar(250)
);
GO
CREATE TABLE AUTO_SAVEITEM (
  Bill_No varchar(250), Item_Code varchar(250), Item_Rate varchar(250), POS_Code varchar(250), Firm varchar(250), Session varchar(250), Location
  varchar(250), S_No varchar(250), Item_Description varchar(250), PartNo varchar(250), Rate float, Quantity varchar(250), SubTotal float, SerialNo bit,
  NetAmount float, Discount_Percentage varchar(250), VAT_Percentage varchar(250), Discount float, VAT float, Taxable_Amt float, Tax_Code varchar(250),
  Type varchar(250), NonTax_Amt float, Round_Value varchar(250), Free_With varchar(250), ST varchar(250), ST_Value float, VT varchar(250), VT_Value
  float, MRP varchar(250), ITYPE varchar(250), CessPer varchar(250), CessAmt float, SalePerson varchar(250), SPCommPer varchar(250), SPCommAmt
  varchar(250), Pur_Cost varchar(250), APur_Cost varchar(250), IBSuppCode varchar(250), Pur_GST varchar(250), SUOM varchar(250), MUOM varchar(250), UC
  varchar(250), UnitType varchar(250), Date datetime, MNAME varchar(250)
);
GO
CREATE TABLE AUTO_Session (
  Running_Date varchar(20), Session varchar(250), Firm varchar(250), FileName varchar(250), Status varchar(5), EndDate datetime, StartDate datetime,
  SsnType varchar(250)
);
GO
CREATE TABLE AUTO_Size (
  Size varchar(250)
);
GO
CREATE TABLE AUTO_SMSAPI (
  MessageType varchar(250), APIType varchar(100), SMSAPI varchar(1050), IsEnabled varchar(5)
);
GO
IF OBJECT_ID('AUTO_State') IS NULL
CREATE TABLE AUTO_State (
  Country nvarchar(50), State nvarchar(50), StateCode varchar(7), Firm nvarchar(120), Session nvarchar(20)
);
GO
CREATE TABLE AUTO_STOCK (
  Item_Code varchar(250), Item_Description varchar(250), UOM varchar(250), OpnBal varchar(250), ClsQOHBal varchar(250), ClsFQOHBal varchar(250),
  StockDate datetime, MRP varchar(250), Issued varchar(250), SaleValue varchar(250), PurchaseIn varchar(250), PurchaseValue varchar(250), WOut
  varchar(250), WValue varchar(250), ROut varchar(250), RValue varchar(250), Firm varchar(250), Location varchar(250), ActAltUOM bit, AlterUOM
  varchar(250), UnitConversion decimal(18,4), StockRate varchar(250), StockTax varchar(250), StockPCost varchar(250), StockPTax varchar(250), Type
  varchar(20), Session varchar(250), POS_Code varchar(250)
);
GO
CREATE TABLE AUTO_Tax (
  Tax varchar(250)
);
GO
CREATE TABLE AUTO_UOM (
  UOM_Code varchar(250), Description varchar(250), DecimalPlace varchar(20)
);
GO
CREATE TABLE AUTOENROLL (
  Machine_Name varchar(250), Location varchar(250), Firm varchar(250), MachineUId varchar(250), MachineUIdBckUp varchar(250), Status varchar(500),
  InstallDate varchar(20), ExpiryDate varchar(500), BegDays int, BalAmount decimal(18,2), ActiveFlash varchar(500), ActiveSms varchar(500), UActive
  varchar(500), LFTLIC varchar(500), ActiveFeatures varchar(500), ActiveAttributes varchar(500), ActiveInfo varchar(500), ActiveDbConfig varchar(500),
  ActiveFTPInfo varchar(500), ActiveSeries varchar(500), ActiveReferenceSetup varchar(500), ActiveAdminLicF varchar(500), ActiveExpMsg varchar(500),
  Enroll_No varchar(500), Message varchar(max)
);
GO
CREATE TABLE IXRORIO_INFO (
  Office_PhoneNo varchar(250), CPrintText varchar(max), User_Level varchar(250)
);
GO
CREATE TABLE LOCAL_DB (
  ServerNameldb varchar(250), dbnameldb varchar(250), uidldb varchar(250), pwdldb varchar(250), PORT varchar(250), CODEPAGE varchar(250), mnameldb
  varchar(250), ServerId int
);
GO
CREATE TABLE PCS_INFO (
  Office_PhoneNo varchar(250), User_Level varchar(250), Company_Name varchar(250), Email_Id varchar(250), Residence_PhoneNo varchar(250), Expiry_Date
  varchar(500), Location varchar(250), Supervisor_Password varchar(500), CPrintText varchar(max), Company_Code varchar(250), Address varchar(250),
  Address1 varchar(250), City varchar(250), State varchar(250), Country varchar(250), PinCode varchar(250), TIN_No varchar(250), Email varchar(250)
);
GO
