-- Stand-in for the maker's query server, which can't be had: database QUERYSERVER on the SQL Server
-- stand-in (this machine's LOCAL_DB row ServerId 2 points at it). Utilities > Create / Alter Query
-- reads from its AUTO_CAQuery the queries of a QueryType and runs each on the shop's database:
-- button Series ('Series') and Reference No for a POS ('Reference No POS') with @POS_Code, @Firm and
-- @Session, Reference No for a location ('Reference No Location') with @Location, @Firm and @Session.
-- Each query writes only the rows that are missing, so a button may be pressed again.
CREATE TABLE AUTO_CAQuery (
  CAQuery varchar(max), CADate datetime, CAStatus int, CAType varchar(250), QueryType varchar(250)
);
GO
-- The counter's series in APOS_Series_Master, as billing reads them (GETSERIES, GETCURRSERIES and the
-- next-number update: letters of Series_No followed by the number): 'B-Bill' for bills, 'B' for
-- complimentary bills; per counter (SBS 'N', Type '0') or shared by the counters (SBS 'Y', Type '1')
-- as the counter is saved.
INSERT INTO AUTO_CAQuery(CAQuery,QueryType) VALUES('INSERT INTO APOS_Series_Master(OrderBill,Series_No,Current_No,POS_Code,Manual,SBS,Type,Session,Firm)
SELECT s.OrderBill,s.Series_No,s.Series_No+''000001'',i.POS_Code,''N'',i.SBS,CASE WHEN i.SBS=''Y'' THEN ''1'' ELSE ''0'' END,@Session,i.Firm
FROM APOS_SaleInfo i CROSS JOIN (SELECT ''B-Bill'' AS OrderBill,''B'' AS Series_No UNION ALL SELECT ''B'',''C'') s
WHERE i.POS_Code=@POS_Code AND i.Firm=@Firm
AND NOT EXISTS(SELECT 1 FROM APOS_Series_Master m WHERE m.OrderBill=s.OrderBill AND m.POS_Code=@POS_Code AND m.Session=@Session AND m.Firm=@Firm)','Series');
-- The counter's reference numbers in APOS_Transaction_Type, as Create POS writes them, and its hold
-- numbers (HOLD), which billing reads with the counter as Transaction_Location.
INSERT INTO AUTO_CAQuery(CAQuery,QueryType) VALUES('INSERT INTO APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)
SELECT t.T,t.D,''Ssn'',''000001'',@POS_Code,t.T,1,@Session,@Firm
FROM (SELECT ''P'' AS T,''Payment'' AS D UNION ALL SELECT ''R'',''Receipt'' UNION ALL SELECT ''V'',''Voucher'' UNION ALL SELECT ''M'',''Membership''
  UNION ALL SELECT ''L'',''Loyality'' UNION ALL SELECT ''AR'',''AR Receipt'' UNION ALL SELECT ''AS'',''AS Receipt'' UNION ALL SELECT ''BM'',''Bill Modify''
  UNION ALL SELECT ''H'',''HOLD'') t
WHERE NOT EXISTS(SELECT 1 FROM APOS_Transaction_Type x WHERE x.Transaction_Description=t.D AND x.Transaction_Location=@POS_Code AND x.Session=@Session AND x.Firm=@Firm)','Reference No POS');
-- The firm's codes that belong to no counter (APOS_PreTransactionType: CheckPos 'N', TrnType 'All'):
-- customer codes, and item codes, which the item master takes as a number.
INSERT INTO AUTO_CAQuery(CAQuery,QueryType) VALUES('INSERT INTO APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm)
SELECT t.T,t.D,''All'',t.N,@Location,t.P,1,@Session,@Firm
FROM (SELECT ''C'' AS T,''Customer Code'' AS D,''C'' AS P,''000001'' AS N UNION ALL SELECT ''I'',''Item Code'','''',''1'') t
WHERE NOT EXISTS(SELECT 1 FROM APOS_Transaction_Type x WHERE x.Transaction_Description=t.D AND x.Firm=@Firm)','Reference No Location');
GO
