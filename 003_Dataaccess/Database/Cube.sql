-- Cube: the schema of the logistics and accounting back end (SQL Server, T-SQL).
-- Tables, views and procedures as the data access code (003_Dataaccess) reads, writes and calls them.
-- Batches are separated by GO.

-- ===== A. Foundation =====
CREATE TABLE Customer (
    cCusCode nvarchar(50) PRIMARY KEY,
    cCusName nvarchar(100),
    cCusAbbName nvarchar(100),
    cCusPerson nvarchar(50),
    cEmail nvarchar(100),
    cCusPhone nvarchar(50),
    cCusHand nvarchar(50),
    dCusCreateDatetime datetime,
    cCusDefine1 nvarchar(100),
    cCusDefine2 nvarchar(100),
    cCusDefine3 nvarchar(100),
    cAddress nvarchar(200),
    cUseDot nvarchar(50),
    cIDs nvarchar(50)
)
GO
CREATE PROCEDURE AddCustomer @cCusCode nvarchar(50) = NULL, @cCusName nvarchar(100) = NULL, @cCusAbbName nvarchar(100) = NULL,
    @cCusPerson nvarchar(50) = NULL, @cEmail nvarchar(100) = NULL, @cCusPhone nvarchar(50) = NULL, @cCusHand nvarchar(50) = NULL,
    @dCusCreateDatetime datetime = NULL, @cCusDefine1 nvarchar(100) = NULL, @cCusDefine2 nvarchar(100) = NULL,
    @cCusDefine3 nvarchar(100) = NULL, @cAddress nvarchar(200) = NULL, @cIDs nvarchar(50) = NULL, @cUseDot nvarchar(50) = NULL
AS
INSERT INTO Customer (cCusCode, cCusName, cCusAbbName, cCusPerson, cEmail, cCusPhone, cCusHand, dCusCreateDatetime,
    cCusDefine1, cCusDefine2, cCusDefine3, cAddress, cUseDot, cIDs)
VALUES (@cCusCode, @cCusName, @cCusAbbName, @cCusPerson, @cEmail, @cCusPhone, @cCusHand, @dCusCreateDatetime,
    @cCusDefine1, @cCusDefine2, @cCusDefine3, @cAddress, @cUseDot, @cIDs)
GO
CREATE PROCEDURE UpdateCustomer @cCusCode nvarchar(50) = NULL, @cCusName nvarchar(100) = NULL, @cCusAbbName nvarchar(100) = NULL,
    @cCusPerson nvarchar(50) = NULL, @cEmail nvarchar(100) = NULL, @cCusPhone nvarchar(50) = NULL, @cCusHand nvarchar(50) = NULL,
    @dCusCreateDatetime datetime = NULL, @cCusDefine1 nvarchar(100) = NULL, @cCusDefine2 nvarchar(100) = NULL,
    @cCusDefine3 nvarchar(100) = NULL, @cAddress nvarchar(200) = NULL, @cUseDot nvarchar(50) = NULL, @cIDs nvarchar(50) = NULL
AS
UPDATE Customer SET cCusName = @cCusName, cCusAbbName = @cCusAbbName, cCusPerson = @cCusPerson, cEmail = @cEmail,
    cCusPhone = @cCusPhone, cCusHand = @cCusHand, dCusCreateDatetime = @dCusCreateDatetime, cCusDefine1 = @cCusDefine1,
    cCusDefine2 = @cCusDefine2, cCusDefine3 = @cCusDefine3, cAddress = @cAddress, cUseDot = @cUseDot, cIDs = @cIDs
WHERE cCusCode = @cCusCode
GO
CREATE TABLE error_log (
    userName nvarchar(50),
    opr_time datetime,
    fun_module nvarchar(100),
    obj_id nvarchar(100),
    erro_text nvarchar(4000),
    opr_ip nvarchar(50)
)
GO
CREATE PROCEDURE Adderror_log @userName nvarchar(50) = NULL, @opr_time datetime = NULL, @fun_module nvarchar(100) = NULL,
    @obj_id nvarchar(100) = NULL, @erro_text nvarchar(4000) = NULL, @opr_ip nvarchar(50) = NULL
AS
INSERT INTO error_log (userName, opr_time, fun_module, obj_id, erro_text, opr_ip)
VALUES (@userName, @opr_time, @fun_module, @obj_id, @erro_text, @opr_ip)
GO
CREATE PROCEDURE Updateerror_log @userName nvarchar(50) = NULL, @opr_time datetime = NULL, @fun_module nvarchar(100) = NULL,
    @obj_id nvarchar(100) = NULL, @erro_text nvarchar(4000) = NULL, @opr_ip nvarchar(50) = NULL
AS
UPDATE error_log SET opr_time = @opr_time, fun_module = @fun_module, obj_id = @obj_id, erro_text = @erro_text, opr_ip = @opr_ip
WHERE userName = @userName
GO

-- ===== D. General ledger =====
CREATE TABLE voucher (
    i_id int IDENTITY(1,1) PRIMARY KEY,
    iperiod int,
    csign nvarchar(20),
    isignseq int,
    ino_id int,
    inid int,
    dbill_date datetime,
    idoc int,
    cbill nvarchar(50),
    ccheck nvarchar(50),
    bcheck int,
    cbook nvarchar(50),
    ibook int,
    ccashier nvarchar(50),
    cdigest nvarchar(200),
    ccode nvarchar(50),
    cexch_name nvarchar(20),
    md decimal(18,2),
    mc decimal(18,2),
    csettle nvarchar(50),
    cn_id nvarchar(50),
    dt_date datetime,
    cdept_id nvarchar(50),
    cperson_id nvarchar(50),
    ccus_id nvarchar(50),
    csup_id nvarchar(50),
    citem_id nvarchar(50),
    citem_class nvarchar(50),
    cname nvarchar(100),
    ccode_equal nvarchar(50),
    iflagbank int,
    iflagPerson int,
    bdelete int,
    ssxznum int,
    iyear int,
    iYPeriod int,
    daudit_date datetime,
    cErrReason nvarchar(200),
    wllqDate datetime,
    cblueoutno_id nvarchar(50),
    iflag int
)
GO
CREATE PROCEDURE Addvoucher @iperiod int = NULL, @csign nvarchar(20) = NULL, @isignseq int = NULL, @ino_id int = NULL,
    @inid int = NULL, @dbill_date datetime = NULL, @idoc int = NULL, @cbill nvarchar(50) = NULL, @ccheck nvarchar(50) = NULL,
    @cbook nvarchar(50) = NULL, @ibook int = NULL, @ccashier nvarchar(50) = NULL, @cdigest nvarchar(200) = NULL,
    @ccode nvarchar(50) = NULL, @cexch_name nvarchar(20) = NULL, @md decimal(18,2) = NULL, @mc decimal(18,2) = NULL,
    @csettle nvarchar(50) = NULL, @cn_id nvarchar(50) = NULL, @dt_date datetime = NULL, @cdept_id nvarchar(50) = NULL,
    @cperson_id nvarchar(50) = NULL, @ccus_id nvarchar(50) = NULL, @csup_id nvarchar(50) = NULL, @citem_id nvarchar(50) = NULL,
    @citem_class nvarchar(50) = NULL, @cname nvarchar(100) = NULL, @ccode_equal nvarchar(50) = NULL, @iflagbank int = NULL,
    @iflagPerson int = NULL, @bdelete int = NULL, @ssxznum int = NULL, @iyear int = NULL, @iYPeriod int = NULL,
    @daudit_date datetime = NULL, @cErrReason nvarchar(200) = NULL, @wllqDate datetime = NULL, @cblueoutno_id nvarchar(50) = NULL
AS
INSERT INTO voucher (iperiod, csign, isignseq, ino_id, inid, dbill_date, idoc, cbill, ccheck, cbook, ibook, ccashier, cdigest,
    ccode, cexch_name, md, mc, csettle, cn_id, dt_date, cdept_id, cperson_id, ccus_id, csup_id, citem_id, citem_class, cname,
    ccode_equal, iflagbank, iflagPerson, bdelete, ssxznum, iyear, iYPeriod, daudit_date, cErrReason, wllqDate, cblueoutno_id)
VALUES (@iperiod, @csign, @isignseq, @ino_id, @inid, @dbill_date, @idoc, @cbill, @ccheck, @cbook, @ibook, @ccashier, @cdigest,
    @ccode, @cexch_name, @md, @mc, @csettle, @cn_id, @dt_date, @cdept_id, @cperson_id, @ccus_id, @csup_id, @citem_id, @citem_class, @cname,
    @ccode_equal, @iflagbank, @iflagPerson, @bdelete, @ssxznum, @iyear, @iYPeriod, @daudit_date, @cErrReason, @wllqDate, @cblueoutno_id)
GO
CREATE PROCEDURE Updatevoucher @iperiod int = NULL, @csign nvarchar(20) = NULL, @isignseq int = NULL, @ino_id int = NULL,
    @inid int = NULL, @dbill_date datetime = NULL, @idoc int = NULL, @cbill nvarchar(50) = NULL, @ccheck nvarchar(50) = NULL,
    @cbook nvarchar(50) = NULL, @ibook int = NULL, @ccashier nvarchar(50) = NULL, @cdigest nvarchar(200) = NULL,
    @ccode nvarchar(50) = NULL, @cexch_name nvarchar(20) = NULL, @md decimal(18,2) = NULL, @mc decimal(18,2) = NULL,
    @csettle nvarchar(50) = NULL, @cn_id nvarchar(50) = NULL, @dt_date datetime = NULL, @cdept_id nvarchar(50) = NULL,
    @cperson_id nvarchar(50) = NULL, @ccus_id nvarchar(50) = NULL, @csup_id nvarchar(50) = NULL, @citem_id nvarchar(50) = NULL,
    @citem_class nvarchar(50) = NULL, @cname nvarchar(100) = NULL, @ccode_equal nvarchar(50) = NULL, @iflagbank int = NULL,
    @iflagPerson int = NULL, @bdelete int = NULL, @ssxznum int = NULL, @iyear int = NULL, @iYPeriod int = NULL,
    @daudit_date datetime = NULL, @cErrReason nvarchar(200) = NULL, @wllqDate datetime = NULL, @cblueoutno_id nvarchar(50) = NULL
AS
UPDATE voucher SET iperiod = @iperiod, isignseq = @isignseq, dbill_date = @dbill_date, idoc = @idoc, cbill = @cbill,
    ccheck = @ccheck, cbook = @cbook, ibook = @ibook, ccashier = @ccashier, cdigest = @cdigest, ccode = @ccode,
    cexch_name = @cexch_name, md = @md, mc = @mc, csettle = @csettle, cn_id = @cn_id, dt_date = @dt_date, cdept_id = @cdept_id,
    cperson_id = @cperson_id, ccus_id = @ccus_id, csup_id = @csup_id, citem_id = @citem_id, citem_class = @citem_class,
    cname = @cname, ccode_equal = @ccode_equal, iflagbank = @iflagbank, iflagPerson = @iflagPerson, bdelete = @bdelete,
    ssxznum = @ssxznum, iyear = @iyear, daudit_date = @daudit_date, cErrReason = @cErrReason, wllqDate = @wllqDate,
    cblueoutno_id = @cblueoutno_id
WHERE iYPeriod = @iYPeriod AND csign = @csign AND ino_id = @ino_id AND inid = @inid
GO
CREATE TABLE code (
    i_id int IDENTITY(1,1) PRIMARY KEY,
    cclass nvarchar(50),
    cclass_engl nvarchar(50),
    ccode nvarchar(50),
    ccode_name nvarchar(100),
    igrade int,
    idirection nvarchar(10),
    cbook_type nvarchar(50),
    bperson int,
    bcus int,
    bsup int,
    bdept int,
    bitem int,
    cass_item nvarchar(50),
    br int,
    be int,
    bend int,
    bexchange int,
    bcash int,
    bbank int,
    bcDefine1 int,
    bcDefine2 int,
    bcDefine3 int,
    iyear int,
    bCashItem int
)
GO
CREATE PROCEDURE Addcode @cclass nvarchar(50) = NULL, @cclass_engl nvarchar(50) = NULL, @ccode nvarchar(50) = NULL,
    @ccode_name nvarchar(100) = NULL, @igrade int = NULL, @idirection nvarchar(10) = NULL, @cbook_type nvarchar(50) = NULL,
    @bperson int = NULL, @bcus int = NULL, @bsup int = NULL, @bdept int = NULL, @bitem int = NULL, @cass_item nvarchar(50) = NULL,
    @br int = NULL, @be int = NULL, @bend int = NULL, @bexchange int = NULL, @bcash int = NULL, @bbank int = NULL,
    @bcDefine1 int = NULL, @bcDefine2 int = NULL, @bcDefine3 int = NULL, @iyear int = NULL
AS
INSERT INTO code (cclass, cclass_engl, ccode, ccode_name, igrade, idirection, cbook_type, bperson, bcus, bsup, bdept, bitem,
    cass_item, br, be, bend, bexchange, bcash, bbank, bcDefine1, bcDefine2, bcDefine3, iyear)
VALUES (@cclass, @cclass_engl, @ccode, @ccode_name, @igrade, @idirection, @cbook_type, @bperson, @bcus, @bsup, @bdept, @bitem,
    @cass_item, @br, @be, @bend, @bexchange, @bcash, @bbank, @bcDefine1, @bcDefine2, @bcDefine3, @iyear)
GO
CREATE PROCEDURE Updatecode @cclass nvarchar(50) = NULL, @cclass_engl nvarchar(50) = NULL, @ccode nvarchar(50) = NULL,
    @ccode_name nvarchar(100) = NULL, @idirection nvarchar(10) = NULL, @cbook_type nvarchar(50) = NULL,
    @bperson int = NULL, @bcus int = NULL, @bsup int = NULL, @bdept int = NULL, @bitem int = NULL, @cass_item nvarchar(50) = NULL,
    @br int = NULL, @be int = NULL, @bend int = NULL, @bexchange int = NULL, @bcash int = NULL, @bbank int = NULL,
    @bcDefine1 int = NULL, @bcDefine2 int = NULL, @bcDefine3 int = NULL, @iyear int = NULL
AS
UPDATE code SET cclass = @cclass, cclass_engl = @cclass_engl, ccode_name = @ccode_name, idirection = @idirection,
    cbook_type = @cbook_type, bperson = @bperson, bcus = @bcus, bsup = @bsup, bdept = @bdept, bitem = @bitem,
    cass_item = @cass_item, br = @br, be = @be, bend = @bend, bexchange = @bexchange, bcash = @bcash, bbank = @bbank,
    bcDefine1 = @bcDefine1, bcDefine2 = @bcDefine2, bcDefine3 = @bcDefine3
WHERE ccode = @ccode AND iyear = @iyear
GO
CREATE TABLE CodeSet (
    cVouchType nvarchar(50),
    cBusinessType nvarchar(50),
    cDirection nvarchar(10),
    ccode nvarchar(50),
    cSign nvarchar(20),
    cCashFlowItem nvarchar(50),
    cVouchTypeName nvarchar(100),
    cBusinessTypeName nvarchar(100),
    ccode_equal nvarchar(50),
    ccodeName nvarchar(100),
    iseq int
)
GO
CREATE PROCEDURE AddCodeSet @cVouchType nvarchar(50) = NULL, @cBusinessType nvarchar(50) = NULL, @cDirection nvarchar(10) = NULL,
    @ccode nvarchar(50) = NULL, @cSign nvarchar(20) = NULL, @cCashFlowItem nvarchar(50) = NULL, @cVouchTypeName nvarchar(100) = NULL,
    @cBusinessTypeName nvarchar(100) = NULL, @ccode_equal nvarchar(50) = NULL, @ccodeName nvarchar(100) = NULL, @iseq int = NULL
AS
INSERT INTO CodeSet (cVouchType, cBusinessType, cDirection, ccode, cSign, cCashFlowItem, cVouchTypeName, cBusinessTypeName,
    ccode_equal, ccodeName, iseq)
VALUES (@cVouchType, @cBusinessType, @cDirection, @ccode, @cSign, @cCashFlowItem, @cVouchTypeName, @cBusinessTypeName,
    @ccode_equal, @ccodeName, @iseq)
GO
CREATE PROCEDURE UpdateCodeSet @cVouchType nvarchar(50) = NULL, @cBusinessType nvarchar(50) = NULL, @cDirection nvarchar(10) = NULL,
    @ccode nvarchar(50) = NULL, @cSign nvarchar(20) = NULL, @cCashFlowItem nvarchar(50) = NULL, @cVouchTypeName nvarchar(100) = NULL,
    @cBusinessTypeName nvarchar(100) = NULL, @ccode_equal nvarchar(50) = NULL, @ccodeName nvarchar(100) = NULL, @iseq int = NULL
AS
UPDATE CodeSet SET cBusinessType = @cBusinessType, cDirection = @cDirection, ccode = @ccode, cSign = @cSign,
    cCashFlowItem = @cCashFlowItem, cVouchTypeName = @cVouchTypeName, cBusinessTypeName = @cBusinessTypeName,
    ccode_equal = @ccode_equal, ccodeName = @ccodeName, iseq = @iseq
WHERE cVouchType = @cVouchType
GO
CREATE TABLE Bautotran (
    i_id int,
    itype int,
    ctran_id nvarchar(50),
    csign nvarchar(20),
    ctext nvarchar(100),
    idoc int,
    ccode nvarchar(50),
    cdigest nvarchar(200),
    ccus_id nvarchar(50),
    cdept_id nvarchar(50),
    cperson_id nvarchar(50),
    csup_id nvarchar(50),
    bd_c nvarchar(10),
    cformula nvarchar(4000),
    rate decimal(18,2),
    exeIYPeriod nvarchar(20)
)
GO
CREATE PROCEDURE AddBautotran @i_id int = NULL, @itype int = NULL, @ctran_id nvarchar(50) = NULL, @csign nvarchar(20) = NULL,
    @ctext nvarchar(100) = NULL, @idoc int = NULL, @ccode nvarchar(50) = NULL, @cdigest nvarchar(200) = NULL,
    @ccus_id nvarchar(50) = NULL, @cdept_id nvarchar(50) = NULL, @cperson_id nvarchar(50) = NULL, @csup_id nvarchar(50) = NULL,
    @bd_c nvarchar(10) = NULL, @cformula nvarchar(4000) = NULL, @rate decimal(18,2) = NULL, @exeIYPeriod nvarchar(20) = NULL
AS
INSERT INTO Bautotran (i_id, itype, ctran_id, csign, ctext, idoc, ccode, cdigest, ccus_id, cdept_id, cperson_id, csup_id,
    bd_c, cformula, rate, exeIYPeriod)
VALUES (@i_id, @itype, @ctran_id, @csign, @ctext, @idoc, @ccode, @cdigest, @ccus_id, @cdept_id, @cperson_id, @csup_id,
    @bd_c, @cformula, @rate, @exeIYPeriod)
GO
CREATE PROCEDURE UpdateBautotran @i_id int = NULL, @itype int = NULL, @ctran_id nvarchar(50) = NULL, @csign nvarchar(20) = NULL,
    @ctext nvarchar(100) = NULL, @idoc int = NULL, @ccode nvarchar(50) = NULL, @cdigest nvarchar(200) = NULL,
    @ccus_id nvarchar(50) = NULL, @cdept_id nvarchar(50) = NULL, @cperson_id nvarchar(50) = NULL, @csup_id nvarchar(50) = NULL,
    @bd_c nvarchar(10) = NULL, @cformula nvarchar(4000) = NULL, @rate decimal(18,2) = NULL, @exeIYPeriod nvarchar(20) = NULL
AS
UPDATE Bautotran SET itype = @itype, ctran_id = @ctran_id, csign = @csign, ctext = @ctext, idoc = @idoc, ccode = @ccode,
    cdigest = @cdigest, ccus_id = @ccus_id, cdept_id = @cdept_id, cperson_id = @cperson_id, csup_id = @csup_id,
    bd_c = @bd_c, cformula = @cformula, rate = @rate, exeIYPeriod = @exeIYPeriod
WHERE i_id = @i_id
GO
CREATE TABLE VouchSum (
    i_id int IDENTITY(1,1) PRIMARY KEY,
    ccode nvarchar(50),
    iperiod int,
    cbegind_c nvarchar(10),
    cbegind_c_engl nvarchar(20),
    mb decimal(18,2),
    md decimal(18,2),
    mc decimal(18,2),
    cendd_c nvarchar(10),
    cendd_c_engl nvarchar(20),
    me decimal(18,2),
    nb_s int,
    nd_s int,
    nc_s int,
    ne_s int,
    iyear int,
    iYPeriod int
)
GO
CREATE PROCEDURE AddVouchSum @ccode nvarchar(50) = NULL, @iperiod int = NULL, @cbegind_c nvarchar(10) = NULL,
    @cbegind_c_engl nvarchar(20) = NULL, @mb decimal(18,2) = NULL, @md decimal(18,2) = NULL, @mc decimal(18,2) = NULL,
    @cendd_c nvarchar(10) = NULL, @cendd_c_engl nvarchar(20) = NULL, @me decimal(18,2) = NULL, @nb_s int = NULL,
    @nd_s int = NULL, @nc_s int = NULL, @ne_s int = NULL, @iyear int = NULL, @iYPeriod int = NULL
AS
INSERT INTO VouchSum (ccode, iperiod, cbegind_c, cbegind_c_engl, mb, md, mc, cendd_c, cendd_c_engl, me, nb_s, nd_s, nc_s, ne_s,
    iyear, iYPeriod)
VALUES (@ccode, @iperiod, @cbegind_c, @cbegind_c_engl, @mb, @md, @mc, @cendd_c, @cendd_c_engl, @me, @nb_s, @nd_s, @nc_s, @ne_s,
    @iyear, @iYPeriod)
GO
CREATE PROCEDURE UpdateVouchSum @ccode nvarchar(50) = NULL, @cbegind_c nvarchar(10) = NULL,
    @cbegind_c_engl nvarchar(20) = NULL, @mb decimal(18,2) = NULL, @md decimal(18,2) = NULL, @mc decimal(18,2) = NULL,
    @cendd_c nvarchar(10) = NULL, @cendd_c_engl nvarchar(20) = NULL, @me decimal(18,2) = NULL, @nb_s int = NULL,
    @nd_s int = NULL, @nc_s int = NULL, @ne_s int = NULL, @iYPeriod int = NULL
AS
UPDATE VouchSum SET cbegind_c = @cbegind_c, cbegind_c_engl = @cbegind_c_engl, mb = @mb, md = @md, mc = @mc,
    cendd_c = @cendd_c, cendd_c_engl = @cendd_c_engl, me = @me, nb_s = @nb_s, nd_s = @nd_s, nc_s = @nc_s, ne_s = @ne_s
WHERE ccode = @ccode AND iYPeriod = @iYPeriod
GO
CREATE TABLE VouchCass (
    i_id int IDENTITY(1,1) PRIMARY KEY,
    ccode nvarchar(50),
    ccus_id nvarchar(50),
    cdept_id nvarchar(50),
    cperson_id nvarchar(50),
    csup_id nvarchar(50),
    citem_class nvarchar(50),
    citem_id nvarchar(50),
    iperiod int,
    cbegind_c nvarchar(10),
    cbegind_c_engl nvarchar(20),
    mb decimal(18,2),
    md decimal(18,2),
    mc decimal(18,2),
    cendd_c nvarchar(10),
    cendd_c_engl nvarchar(20),
    me decimal(18,2),
    nb_s int,
    nd_s int,
    nc_s int,
    ne_s int,
    iYPeriod int,
    iyear int
)
GO
CREATE PROCEDURE AddVouchCass @ccode nvarchar(50) = NULL, @ccus_id nvarchar(50) = NULL, @cdept_id nvarchar(50) = NULL,
    @cperson_id nvarchar(50) = NULL, @csup_id nvarchar(50) = NULL, @citem_class nvarchar(50) = NULL, @citem_id nvarchar(50) = NULL,
    @iperiod int = NULL, @cbegind_c nvarchar(10) = NULL, @cbegind_c_engl nvarchar(20) = NULL, @mb decimal(18,2) = NULL,
    @md decimal(18,2) = NULL, @mc decimal(18,2) = NULL, @cendd_c nvarchar(10) = NULL, @cendd_c_engl nvarchar(20) = NULL,
    @me decimal(18,2) = NULL, @nb_s int = NULL, @nd_s int = NULL, @nc_s int = NULL, @ne_s int = NULL, @iYPeriod int = NULL,
    @iyear int = NULL
AS
INSERT INTO VouchCass (ccode, ccus_id, cdept_id, cperson_id, csup_id, citem_class, citem_id, iperiod, cbegind_c, cbegind_c_engl,
    mb, md, mc, cendd_c, cendd_c_engl, me, nb_s, nd_s, nc_s, ne_s, iYPeriod, iyear)
VALUES (@ccode, @ccus_id, @cdept_id, @cperson_id, @csup_id, @citem_class, @citem_id, @iperiod, @cbegind_c, @cbegind_c_engl,
    @mb, @md, @mc, @cendd_c, @cendd_c_engl, @me, @nb_s, @nd_s, @nc_s, @ne_s, @iYPeriod, @iyear)
GO
CREATE PROCEDURE UpdateVouchCass @ccode nvarchar(50) = NULL, @ccus_id nvarchar(50) = NULL, @cdept_id nvarchar(50) = NULL,
    @cperson_id nvarchar(50) = NULL, @csup_id nvarchar(50) = NULL, @citem_class nvarchar(50) = NULL, @citem_id nvarchar(50) = NULL,
    @iperiod int = NULL, @cbegind_c nvarchar(10) = NULL, @cbegind_c_engl nvarchar(20) = NULL, @mb decimal(18,2) = NULL,
    @md decimal(18,2) = NULL, @mc decimal(18,2) = NULL, @cendd_c nvarchar(10) = NULL, @cendd_c_engl nvarchar(20) = NULL,
    @me decimal(18,2) = NULL, @nb_s int = NULL, @nd_s int = NULL, @nc_s int = NULL, @ne_s int = NULL, @iYPeriod int = NULL,
    @iyear int = NULL
AS
UPDATE VouchCass SET citem_class = @citem_class, citem_id = @citem_id, iperiod = @iperiod, cbegind_c = @cbegind_c,
    cbegind_c_engl = @cbegind_c_engl, mb = @mb, md = @md, mc = @mc, cendd_c = @cendd_c, cendd_c_engl = @cendd_c_engl, me = @me,
    nb_s = @nb_s, nd_s = @nd_s, nc_s = @nc_s, ne_s = @ne_s, iyear = @iyear
WHERE ccode = @ccode AND iYPeriod = @iYPeriod AND ISNULL(ccus_id, '') = ISNULL(@ccus_id, '')
    AND ISNULL(cdept_id, '') = ISNULL(@cdept_id, '') AND ISNULL(cperson_id, '') = ISNULL(@cperson_id, '')
    AND ISNULL(csup_id, '') = ISNULL(@csup_id, '')
GO
CREATE TABLE VouchMend (
    iperiod int,
    bflag int,
    bcheck int,
    dpri_check datetime,
    bpri_check int,
    iyear nvarchar(10),
    iYPeriod nvarchar(10)
)
GO
CREATE PROCEDURE AddVouchMend @iperiod int = NULL, @bflag int = NULL, @bcheck int = NULL, @dpri_check datetime = NULL,
    @bpri_check int = NULL, @iyear nvarchar(10) = NULL, @iYPeriod nvarchar(10) = NULL
AS
INSERT INTO VouchMend (iperiod, bflag, bcheck, dpri_check, bpri_check, iyear, iYPeriod)
VALUES (@iperiod, @bflag, @bcheck, @dpri_check, @bpri_check, @iyear, @iYPeriod)
GO
CREATE PROCEDURE UpdateVouchMend @iperiod int = NULL, @bflag int = NULL, @bcheck int = NULL, @dpri_check datetime = NULL,
    @bpri_check int = NULL, @iyear nvarchar(10) = NULL, @iYPeriod nvarchar(10) = NULL
AS
UPDATE VouchMend SET bflag = @bflag, bcheck = @bcheck, dpri_check = @dpri_check, bpri_check = @bpri_check, iyear = @iyear,
    iYPeriod = @iYPeriod
WHERE iperiod = @iperiod
GO
CREATE TABLE voucherAppointCI (
    ccode nvarchar(50),
    cdirection nvarchar(10),
    ccashItem nvarchar(50)
)
GO
CREATE PROCEDURE AddvoucherAppointCI @ccode nvarchar(50) = NULL, @cdirection nvarchar(10) = NULL, @ccashItem nvarchar(50) = NULL
AS
INSERT INTO voucherAppointCI (ccode, cdirection, ccashItem) VALUES (@ccode, @cdirection, @ccashItem)
GO
CREATE PROCEDURE UpdatevoucherAppointCI @ccode nvarchar(50) = NULL, @cdirection nvarchar(10) = NULL, @ccashItem nvarchar(50) = NULL
AS
UPDATE voucherAppointCI SET ccashItem = @ccashItem WHERE ccode = @ccode AND cdirection = @cdirection
GO
CREATE TABLE cashTable (
    i_id int IDENTITY(1,1) PRIMARY KEY,
    iPeriod int,
    iSignSeq int,
    iNo_id int,
    inid int,
    cCashItem nvarchar(50),
    md decimal(18,2),
    mc decimal(18,2),
    ccode nvarchar(50),
    ccus_id nvarchar(50),
    cdept_id nvarchar(50),
    cperson_id nvarchar(50),
    csup_id nvarchar(50),
    dbill_date datetime,
    csign nvarchar(20),
    iyear int,
    iYPeriod int
)
GO
CREATE PROCEDURE AddcashTable @iPeriod int = NULL, @iSignSeq int = NULL, @iNo_id int = NULL, @inid int = NULL,
    @cCashItem nvarchar(50) = NULL, @md decimal(18,2) = NULL, @mc decimal(18,2) = NULL, @ccode nvarchar(50) = NULL,
    @ccus_id nvarchar(50) = NULL, @cdept_id nvarchar(50) = NULL, @cperson_id nvarchar(50) = NULL, @csup_id nvarchar(50) = NULL,
    @dbill_date datetime = NULL, @csign nvarchar(20) = NULL, @iyear int = NULL, @iYPeriod int = NULL
AS
INSERT INTO cashTable (iPeriod, iSignSeq, iNo_id, inid, cCashItem, md, mc, ccode, ccus_id, cdept_id, cperson_id, csup_id,
    dbill_date, csign, iyear, iYPeriod)
VALUES (@iPeriod, @iSignSeq, @iNo_id, @inid, @cCashItem, @md, @mc, @ccode, @ccus_id, @cdept_id, @cperson_id, @csup_id,
    @dbill_date, @csign, @iyear, @iYPeriod)
GO
CREATE PROCEDURE UpdatecashTable @i_id int = NULL, @iPeriod int = NULL, @iSignSeq int = NULL, @iNo_id int = NULL, @inid int = NULL,
    @cCashItem nvarchar(50) = NULL, @md decimal(18,2) = NULL, @mc decimal(18,2) = NULL, @ccode nvarchar(50) = NULL,
    @ccus_id nvarchar(50) = NULL, @cdept_id nvarchar(50) = NULL, @cperson_id nvarchar(50) = NULL, @csup_id nvarchar(50) = NULL,
    @dbill_date datetime = NULL, @csign nvarchar(20) = NULL, @iyear int = NULL, @iYPeriod int = NULL
AS
UPDATE cashTable SET iPeriod = @iPeriod, iSignSeq = @iSignSeq, iNo_id = @iNo_id, inid = @inid, cCashItem = @cCashItem,
    md = @md, mc = @mc, ccode = @ccode, ccus_id = @ccus_id, cdept_id = @cdept_id, cperson_id = @cperson_id,
    csup_id = @csup_id, dbill_date = @dbill_date, csign = @csign, iyear = @iyear, iYPeriod = @iYPeriod
WHERE i_id = @i_id
GO
CREATE TABLE cfitem (
    i_id int IDENTITY(1,1) PRIMARY KEY,
    citemcode nvarchar(50),
    citemname nvarchar(100),
    citemccode nvarchar(50),
    cDirection nvarchar(10)
)
GO
CREATE PROCEDURE Addcfitem @citemcode nvarchar(50) = NULL, @citemname nvarchar(100) = NULL, @citemccode nvarchar(50) = NULL,
    @cDirection nvarchar(10) = NULL
AS
INSERT INTO cfitem (citemcode, citemname, citemccode, cDirection) VALUES (@citemcode, @citemname, @citemccode, @cDirection)
GO
CREATE PROCEDURE Updatecfitem @citemcode nvarchar(50) = NULL, @citemname nvarchar(100) = NULL, @citemccode nvarchar(50) = NULL,
    @cDirection nvarchar(10) = NULL
AS
UPDATE cfitem SET citemname = @citemname, citemccode = @citemccode, cDirection = @cDirection WHERE citemcode = @citemcode
GO
CREATE TABLE cfitemClass (
    cItemCcode nvarchar(50) PRIMARY KEY,
    cItemCname nvarchar(100),
    iItemCgrade int,
    bItemCend int
)
GO
CREATE PROCEDURE AddcfitemClass @cItemCcode nvarchar(50) = NULL, @cItemCname nvarchar(100) = NULL, @iItemCgrade int = NULL,
    @bItemCend int = NULL
AS
INSERT INTO cfitemClass (cItemCcode, cItemCname, iItemCgrade, bItemCend) VALUES (@cItemCcode, @cItemCname, @iItemCgrade, @bItemCend)
GO
CREATE PROCEDURE UpdatecfitemClass @cItemCcode nvarchar(50) = NULL, @cItemCname nvarchar(100) = NULL, @iItemCgrade int = NULL,
    @bItemCend int = NULL
AS
UPDATE cfitemClass SET cItemCname = @cItemCname, iItemCgrade = @iItemCgrade, bItemCend = @bItemCend WHERE cItemCcode = @cItemCcode
GO
CREATE TABLE dsign (
    i_id int IDENTITY(1,1) PRIMARY KEY,
    csign nvarchar(20),
    isignseq int,
    ctext nvarchar(100),
    used int
)
GO
CREATE PROCEDURE Adddsign @csign nvarchar(20) = NULL, @isignseq int = NULL, @ctext nvarchar(100) = NULL, @used int = NULL
AS
INSERT INTO dsign (csign, isignseq, ctext, used) VALUES (@csign, @isignseq, @ctext, @used)
GO
CREATE PROCEDURE Updatedsign @csign nvarchar(20) = NULL, @isignseq int = NULL, @ctext nvarchar(100) = NULL, @used int = NULL
AS
UPDATE dsign SET isignseq = @isignseq, ctext = @ctext, used = @used WHERE csign = @csign
GO
CREATE TABLE Abstract (
    cAbstractCode int IDENTITY(1,1) PRIMARY KEY,
    cVouchType nvarchar(50),
    cBusinessType nvarchar(50),
    cField nvarchar(100),
    iSort int
)
GO
CREATE PROCEDURE AddAbstract @cVouchType nvarchar(50) = NULL, @cBusinessType nvarchar(50) = NULL, @cField nvarchar(100) = NULL,
    @iSort int = NULL
AS
INSERT INTO Abstract (cVouchType, cBusinessType, cField, iSort) VALUES (@cVouchType, @cBusinessType, @cField, @iSort)
GO
CREATE PROCEDURE UpdateAbstract @cVouchType nvarchar(50) = NULL, @cBusinessType nvarchar(50) = NULL, @cField nvarchar(100) = NULL,
    @iSort int = NULL
AS
UPDATE Abstract SET cField = @cField, iSort = @iSort WHERE cVouchType = @cVouchType AND cBusinessType = @cBusinessType
GO
CREATE TABLE DigestSet (
    cbusType nvarchar(50),
    cField nvarchar(100),
    cFieldName nvarchar(100),
    inid int,
    rState int
)
GO
CREATE PROCEDURE AddDigestSet @cbusType nvarchar(50) = NULL, @cField nvarchar(100) = NULL, @cFieldName nvarchar(100) = NULL,
    @inid int = NULL, @rState int = NULL
AS
INSERT INTO DigestSet (cbusType, cField, cFieldName, inid, rState) VALUES (@cbusType, @cField, @cFieldName, @inid, @rState)
GO
CREATE PROCEDURE UpdateDigestSet @cbusType nvarchar(50) = NULL, @cField nvarchar(100) = NULL, @cFieldName nvarchar(100) = NULL,
    @inid int = NULL, @rState int = NULL
AS
UPDATE DigestSet SET cField = @cField, cFieldName = @cFieldName, inid = @inid, rState = @rState WHERE cbusType = @cbusType
GO
CREATE TABLE bank (
    cBCode nvarchar(50) PRIMARY KEY,
    cBAccount nvarchar(50),
    cAccName nvarchar(100),
    cBankCode nvarchar(50),
    comAndper nvarchar(50),
    bankAccount int
)
GO
CREATE PROCEDURE Addbank @cBCode nvarchar(50) = NULL, @cBAccount nvarchar(50) = NULL, @cAccName nvarchar(100) = NULL,
    @cBankCode nvarchar(50) = NULL, @comAndper nvarchar(50) = NULL, @bankAccount int = NULL
AS
INSERT INTO bank (cBCode, cBAccount, cAccName, cBankCode, comAndper, bankAccount)
VALUES (@cBCode, @cBAccount, @cAccName, @cBankCode, @comAndper, @bankAccount)
GO
CREATE PROCEDURE Updatebank @cBCode nvarchar(50) = NULL, @cBAccount nvarchar(50) = NULL, @cAccName nvarchar(100) = NULL,
    @cBankCode nvarchar(50) = NULL, @comAndper nvarchar(50) = NULL, @bankAccount int = NULL
AS
UPDATE bank SET cBAccount = @cBAccount, cAccName = @cAccName, cBankCode = @cBankCode, comAndper = @comAndper,
    bankAccount = @bankAccount
WHERE cBCode = @cBCode
GO
CREATE TABLE SubjectSetting (
    cBusType nvarchar(50) PRIMARY KEY,
    cReadySign nvarchar(20),
    cReadyDebit nvarchar(50),
    cReadyCredit nvarchar(50),
    cPayDebit nvarchar(50),
    cPayCredit nvarchar(50),
    cPaySign nvarchar(20),
    cCashItem nvarchar(50)
)
GO
CREATE PROCEDURE AddSubjectSetting @cBusType nvarchar(50) = NULL, @cReadySign nvarchar(20) = NULL, @cReadyDebit nvarchar(50) = NULL,
    @cReadyCredit nvarchar(50) = NULL, @cPayDebit nvarchar(50) = NULL, @cPayCredit nvarchar(50) = NULL,
    @cPaySign nvarchar(20) = NULL, @cCashItem nvarchar(50) = NULL
AS
INSERT INTO SubjectSetting (cBusType, cReadySign, cReadyDebit, cReadyCredit, cPayDebit, cPayCredit, cPaySign, cCashItem)
VALUES (@cBusType, @cReadySign, @cReadyDebit, @cReadyCredit, @cPayDebit, @cPayCredit, @cPaySign, @cCashItem)
GO
CREATE PROCEDURE UpdateSubjectSetting @cBusType nvarchar(50) = NULL, @cReadySign nvarchar(20) = NULL, @cReadyDebit nvarchar(50) = NULL,
    @cReadyCredit nvarchar(50) = NULL, @cPayDebit nvarchar(50) = NULL, @cPayCredit nvarchar(50) = NULL,
    @cPaySign nvarchar(20) = NULL, @cCashItem nvarchar(50) = NULL
AS
UPDATE SubjectSetting SET cReadySign = @cReadySign, cReadyDebit = @cReadyDebit, cReadyCredit = @cReadyCredit,
    cPayDebit = @cPayDebit, cPayCredit = @cPayCredit, cPaySign = @cPaySign, cCashItem = @cCashItem
WHERE cBusType = @cBusType
GO
