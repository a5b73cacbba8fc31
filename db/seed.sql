-- First data of a new company database: rows the code reads that no screen of the program creates.
-- Firm 'MY COMPANY', company code '001', location 'MAIN' and POS 'POS1' are defaults; change them together.
-- The admin password ('admin') is stored encrypted with POS.CLASS.EDPassword, as the login decrypts it.
-- No licence data (LICENSE_ACTIVE, AUTOENROLL, AUTO_DBConfig, AUTO_FirmNo, PCS_INFO.Expiry_Date) is seeded.

INSERT INTO PCS_INFO(Company_Name,Company_Code,User_Level,Location,Supervisor_Password) VALUES('MY COMPANY','001','Admin','MAIN','IhcZEViaeYl5PXWJhbZS4Q==');
INSERT INTO AUTO_Login(User_Id,User_Password,Company_Code,User_Level,Logged) VALUES('admin','IhcZEViaeYl5PXWJhbZS4Q==','001','Admin',0);
INSERT INTO AUTO_Firm(Company_Name,Country) VALUES('MY COMPANY','India');
INSERT INTO APOS_DefaultLocation(Location,Default_Set,Firm) VALUES('MAIN','True','MY COMPANY');
INSERT INTO APOS_LocationAssign(Location,POS_Code,Firm) VALUES('MAIN','POS1','MY COMPANY');
-- the first financial session of the firm; later ones are made by the session screen from the previous one
INSERT INTO AUTO_Session(Running_Date,Session,Firm,Status,StartDate,EndDate) VALUES(CONVERT(varchar(10),GETDATE(),103),CAST(YEAR(GETDATE()) AS varchar(4))+'-'+CAST(YEAR(GETDATE())+1 AS varchar(4)),'MY COMPANY','True',GETDATE(),DATEADD(year,1,GETDATE()));
GO
-- settlement modes: the code compares Settlement_Mode (and Description) with these texts
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('CASH','C - CASH PAYMENT','C - CASH PAYMENT','0','False');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('CARD','R - CREDIT CARD','R - CREDIT CARD','0','False');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('CHEQUE','B - BANKER CHEQUE','B - BANKER CHEQUE','0','False');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('TRANSFER','B - BANK TRANSFER','B - BANK TRANSFER','0','False');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('ACR','A - A/C RECEIVABLE','A - A/C RECEIVABLE','0','False');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('CREDIT','G - CUSTOMER CREDIT','G - CUSTOMER CREDIT','0','False');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('LOYALITY','L - LOYALITY CARD','L - LOYALITY CARD','0','False');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('COUPON','U - PAID BY COUPONS','U - PAID BY COUPONS','0','False');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('UPI','U - UPI','U - UPI','0','True');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('PAYTM','P - PAYTM','P - PAYTM','0','True');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('GPAY','G - GPAY','G - GPAY','0','True');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('PHONEPE','P - PHONEPE','P - PHONEPE','0','True');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('AMAZONPAY','A - AmazonPay','A - AmazonPay','0','True');
INSERT INTO APOS_Settlement_Master(Settlement_Code,Settlement_Mode,Description,Commision,Active_PQR) VALUES('BHARATPE','B - BharatPe','B - BharatPe','0','True');
GO
-- print layouts offered per print kind (papertype A4 / A5 / THERMAL3 is what the printing code tests)
INSERT INTO AUTO_BILLTYPE(Bill_Type,Print_Type,PaperType) VALUES('A4','Bill Print','A4');
INSERT INTO AUTO_BILLTYPE(Bill_Type,Print_Type,PaperType) VALUES('A5','Bill Print','A5');
INSERT INTO AUTO_BILLTYPE(Bill_Type,Print_Type,PaperType) VALUES('THERMAL3','Bill Print','THERMAL3');
INSERT INTO AUTO_BILLTYPE(Bill_Type,Print_Type,PaperType) VALUES('THERMAL3','Cancel Print','THERMAL3');
INSERT INTO AUTO_BILLTYPE(Bill_Type,Print_Type,PaperType) VALUES('THERMAL3','Coupon Print','THERMAL3');
INSERT INTO AUTO_BILLTYPE(Bill_Type,Print_Type,PaperType) VALUES('THERMAL3','DayEnd Print','THERMAL3');
INSERT INTO AUTO_BILLTYPE(Bill_Type,Print_Type,PaperType) VALUES('THERMAL3','Hold Print','THERMAL3');
INSERT INTO AUTO_BILLTYPE(Bill_Type,Print_Type,PaperType) VALUES('THERMAL3','Order Print','THERMAL3');
INSERT INTO AUTO_BILLTYPE(Bill_Type,Print_Type,PaperType) VALUES('THERMAL3','Wallet Print','THERMAL3');
GO
INSERT INTO AUTO_UOM(UOM_Code,Description,DecimalPlace) VALUES('PCS','Pieces','0');
INSERT INTO AUTO_UOM(UOM_Code,Description,DecimalPlace) VALUES('KG','Kilogram','3');
INSERT INTO AUTO_UOM(UOM_Code,Description,DecimalPlace) VALUES('LTR','Litre','3');
INSERT INTO AUTO_UOM(UOM_Code,Description,DecimalPlace) VALUES('MTR','Metre','2');
INSERT INTO AUTO_UOM(UOM_Code,Description,DecimalPlace) VALUES('BOX','Box','0');
INSERT INTO AUTO_Country(Country) VALUES('India');
INSERT INTO AUTO_ORDERTYPE(Order_Type,IsShow) VALUES('Dine In','True');
INSERT INTO AUTO_ORDERTYPE(Order_Type,IsShow) VALUES('Take Away','True');
INSERT INTO AUTO_ORDERTYPE(Order_Type,IsShow) VALUES('Home Delivery','True');
GO
-- reference-number kinds of the Ref. No. setup screen; SP_CHECKTRANNO knows these tables
INSERT INTO APOS_PreTransactionType(PreTransaction_Type,CheckTableType,CheckColumnType,CheckColumnPos,CheckColumnLoc,CheckPos,CheckLocation,CheckSsn,CheckFirm,TrnType,PrefixType) VALUES('R Receipt','APOS_DayBook_Management','Reference_No','POS_Code','Location','Y','N','Y','Y','Ssn','Y');
INSERT INTO APOS_PreTransactionType(PreTransaction_Type,CheckTableType,CheckColumnType,CheckColumnPos,CheckColumnLoc,CheckPos,CheckLocation,CheckSsn,CheckFirm,TrnType,PrefixType) VALUES('P Payment','APOS_DayBook_Management','Reference_No','POS_Code','Location','Y','N','Y','Y','Ssn','Y');
INSERT INTO APOS_PreTransactionType(PreTransaction_Type,CheckTableType,CheckColumnType,CheckColumnPos,CheckColumnLoc,CheckPos,CheckLocation,CheckSsn,CheckFirm,TrnType,PrefixType) VALUES('V Voucher','APOS_BillPrint','Voucher_No','POS_Code','Location','Y','N','Y','Y','Ssn','Y');
INSERT INTO APOS_PreTransactionType(PreTransaction_Type,CheckTableType,CheckColumnType,CheckColumnPos,CheckColumnLoc,CheckPos,CheckLocation,CheckSsn,CheckFirm,TrnType,PrefixType) VALUES('AR AR Receipt','APOS_AR_CustSettlement','AR_ReceiptNo','POS_Code','Location','Y','N','Y','Y','Ssn','Y');
INSERT INTO APOS_PreTransactionType(PreTransaction_Type,CheckTableType,CheckColumnType,CheckColumnPos,CheckColumnLoc,CheckPos,CheckLocation,CheckSsn,CheckFirm,TrnType,PrefixType) VALUES('C Customer Code','APOS_Customer','Cust_Code','POS_Code','Location','N','N','N','N','All','N');
INSERT INTO APOS_PreTransactionType(PreTransaction_Type,CheckTableType,CheckColumnType,CheckColumnPos,CheckColumnLoc,CheckPos,CheckLocation,CheckSsn,CheckFirm,TrnType,PrefixType) VALUES('I Item Code','APOS_Item_Master','Item_Code','POS_Code','Location','N','N','N','N','All','N');
INSERT INTO APOS_PreTransactionType(PreTransaction_Type,CheckTableType,CheckColumnType,CheckColumnPos,CheckColumnLoc,CheckPos,CheckLocation,CheckSsn,CheckFirm,TrnType,PrefixType) VALUES('E PmtComm','AUTO_EMPPMTCOMM','PmtCommNo','','','N','N','Y','Y','Ssn','N');
GO
-- GST tax structures (APOS_Tax_Structure), listed by the item master (Status 'A-Active'), taken out of the
-- price by billing (STax 'Inclusive', on the value after discounts) and told apart by the GST screens by
-- their codes: NT (0 %, non-taxable), GST5/12/18/28 within the state, IGST5/12/18/28 between states.
-- A GST structure is 'On Tax': its own Factor is the CGST half (ST), the row its Tax_Serial_No names
-- (S_No) gives the SGST half (VT); those halves are not offered to items.
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('NT','A-Active','NT','N-NonTaxable','0','On Discounted Value','Inclusive','Percentage',NULL,'1');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('SGST5','I-InActive','SGST5','T-Taxable','2.5','On Discounted Value','Inclusive','Percentage',NULL,'2');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('GST5','A-Active','GST5','T-Taxable','2.5','On Tax','Inclusive','Percentage','2','3');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('SGST12','I-InActive','SGST12','T-Taxable','6','On Discounted Value','Inclusive','Percentage',NULL,'4');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('GST12','A-Active','GST12','T-Taxable','6','On Tax','Inclusive','Percentage','4','5');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('SGST18','I-InActive','SGST18','T-Taxable','9','On Discounted Value','Inclusive','Percentage',NULL,'6');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('GST18','A-Active','GST18','T-Taxable','9','On Tax','Inclusive','Percentage','6','7');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('SGST28','I-InActive','SGST28','T-Taxable','14','On Discounted Value','Inclusive','Percentage',NULL,'8');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('GST28','A-Active','GST28','T-Taxable','14','On Tax','Inclusive','Percentage','8','9');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('IGST5','A-Active','IGST5','T-Taxable','5','On Discounted Value','Inclusive','Percentage',NULL,'10');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('IGST12','A-Active','IGST12','T-Taxable','12','On Discounted Value','Inclusive','Percentage',NULL,'11');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('IGST18','A-Active','IGST18','T-Taxable','18','On Discounted Value','Inclusive','Percentage',NULL,'12');
INSERT INTO APOS_Tax_Structure(Tax_Structure_Code,Status,Tax_Code,Tax_Type,Factor,TaxOn,STax,Cummulative_Type,Tax_Serial_No,S_No) VALUES('IGST28','A-Active','IGST28','T-Taxable','28','On Discounted Value','Inclusive','Percentage',NULL,'13');
GO
