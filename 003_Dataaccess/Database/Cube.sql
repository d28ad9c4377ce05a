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

-- ===== C. Costs, settlement and fleet =====
CREATE TABLE CostB (
    ID int IDENTITY(1,1) PRIMARY KEY,
    CostType int,
    CostTypeName nvarchar(100),
    CostDirection int,
    DealMan int,
    DealDate datetime,
    cPOrderCode nvarchar(50),
    DealDot int,
    Mvalue decimal(18,2),
    Remark1 nvarchar(200),
    Remark2 nvarchar(200)
)
GO
CREATE TABLE CostChangeRecord (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Waybill nvarchar(50),
    State int,
    DealDate datetime,
    DealNote nvarchar(500),
    Remark nvarchar(200),
    ApplyCode nvarchar(50),
    DealDot nvarchar(50),
    DealMan nvarchar(50),
    ApplyExplain nvarchar(500),
    CheckDate datetime,
    CheckMan nvarchar(50),
    CheckExplain nvarchar(500),
    ChangeAfter decimal(18,2),
    ChangeBefore decimal(18,2),
    ChangeNote nvarchar(500)
)
GO
CREATE TABLE CostRule (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Name nvarchar(100),
    CountType int,
    ellipsisType int,
    ObjectType int,
    Dots nvarchar(4000),
    Customers nvarchar(4000),
    Remark1 nvarchar(200),
    Remark2 nvarchar(200)
)
GO
CREATE TABLE CostRuleSub (
    ID int IDENTITY(1,1) PRIMARY KEY,
    FID int,
    CostStart decimal(18,2),
    CostEnd decimal(18,2),
    CostValue decimal(18,2),
    Remark1 nvarchar(200),
    Remark2 nvarchar(200)
)
GO
CREATE TABLE CostWriteOff (
    ID int IDENTITY(1,1) PRIMARY KEY,
    POrderCode nvarchar(50),
    BePayment bit,
    BeHasPayment bit,
    BeHasXF bit,
    BeXF bit,
    BeHasTF bit,
    BeTF bit,
    BeHasYJ bit,
    BeYJ bit,
    BeHasHDF bit,
    BeHDF bit,
    BeHasHKK bit,
    BeHKK bit,
    BeHasYWF bit,
    BeYWF bit,
    BeDF bit,
    BeHasDF bit,
    BeSHF bit,
    BeHasSHF bit,
    BeZZF bit,
    BeHasZZF bit,
    BeJHF bit,
    BeHasJHF bit,
    BeCFYF bit,
    BeHasCFYF bit,
    BeCFDF bit,
    BeHasCFDF bit,
    BeCFHF bit,
    BeHasCFHF bit,
    BeHKSH bit,
    BeHasHKSH bit,
    BeHKFF bit,
    BeHasHKFF bit,
    Beywyjk bit,
    BeHasywyjk bit,
    cStartBatch nvarchar(50),
    hkffType int,
    hkffjybm nvarchar(50),
    hkffsm nvarchar(200),
    hkshType int,
    hkshjybm nvarchar(50),
    hkshsm nvarchar(200)
)
GO
CREATE TABLE WriteOffRecord (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Waybills nvarchar(4000),
    Voucher nvarchar(50),
    Subject nvarchar(100),
    DealMan nvarchar(50),
    DealDate datetime,
    BeCancel bit,
    CancelMan nvarchar(50),
    CancelDate datetime,
    Remark nvarchar(200),
    Title nvarchar(200),
    WType int,
    IDirection int,
    Entrys int,
    WriteDot nvarchar(50),
    Bcheck bit,
    CheckMan nvarchar(50),
    CheckDate datetime,
    CheckDot nvarchar(50),
    MSum decimal(18,2),
    cStartBatch nvarchar(50)
)
GO
CREATE TABLE SettleStyle (
    cSSCode nvarchar(50) PRIMARY KEY,
    cSSName nvarchar(100),
    bSSFlag int,
    iSSGrade int,
    bSSEnd int,
    iSSBillType nvarchar(50)
)
GO
CREATE PROCEDURE AddSettleStyle @cSSCode nvarchar(50) = NULL, @cSSName nvarchar(100) = NULL, @bSSFlag int = NULL,
    @iSSGrade int = NULL, @bSSEnd int = NULL, @iSSBillType nvarchar(50) = NULL
AS
INSERT INTO SettleStyle (cSSCode, cSSName, bSSFlag, iSSGrade, bSSEnd, iSSBillType)
VALUES (@cSSCode, @cSSName, @bSSFlag, @iSSGrade, @bSSEnd, @iSSBillType)
GO
CREATE PROCEDURE UpdateSettleStyle @cSSCode nvarchar(50) = NULL, @cSSName nvarchar(100) = NULL, @bSSFlag int = NULL,
    @iSSGrade int = NULL, @bSSEnd int = NULL, @iSSBillType nvarchar(50) = NULL
AS
UPDATE SettleStyle SET cSSName = @cSSName, bSSFlag = @bSSFlag, iSSGrade = @iSSGrade, bSSEnd = @bSSEnd, iSSBillType = @iSSBillType
WHERE cSSCode = @cSSCode
GO
CREATE TABLE Carrier (
    cPOrderCode nvarchar(50) PRIMARY KEY,
    cConsigneePhone nvarchar(50),
    cVenCode nvarchar(50),
    dSupperDate datetime,
    cCarrierWorker nvarchar(50),
    cCarrierRemark nvarchar(200),
    bSupplier int,
    cSupplierNumber nvarchar(50),
    bSupplierReturn int,
    cSupplierReturnCode nvarchar(50),
    dSupplierReturnDate datetime,
    cSupplierReturnWorker nvarchar(50),
    cSupplierReturnRemark nvarchar(200),
    bSupplierPay int,
    dSupplierPayDate datetime,
    cSupplierPayWorker nvarchar(50),
    cSupplierPayRemark nvarchar(200),
    mSupplier decimal(18,2),
    cSupplierDot nvarchar(50),
    bCollection int,
    mCollection decimal(18,2),
    mPaidSupplier decimal(18,2)
)
GO
CREATE PROCEDURE AddCarrier @cPOrderCode nvarchar(50) = NULL, @cConsigneePhone nvarchar(50) = NULL, @cVenCode nvarchar(50) = NULL,
    @dSupperDate datetime = NULL, @cCarrierWorker nvarchar(50) = NULL, @cCarrierRemark nvarchar(200) = NULL, @bSupplier int = NULL,
    @cSupplierNumber nvarchar(50) = NULL, @bSupplierReturn int = NULL, @cSupplierReturnCode nvarchar(50) = NULL,
    @dSupplierReturnDate datetime = NULL, @cSupplierReturnWorker nvarchar(50) = NULL, @cSupplierReturnRemark nvarchar(200) = NULL,
    @bSupplierPay int = NULL, @dSupplierPayDate datetime = NULL, @cSupplierPayWorker nvarchar(50) = NULL,
    @cSupplierPayRemark nvarchar(200) = NULL, @mSupplier decimal(18,2) = NULL, @cSupplierDot nvarchar(50) = NULL,
    @bCollection int = NULL, @mCollection decimal(18,2) = NULL
AS
INSERT INTO Carrier (cPOrderCode, cConsigneePhone, cVenCode, dSupperDate, cCarrierWorker, cCarrierRemark, bSupplier, cSupplierNumber,
    bSupplierReturn, cSupplierReturnCode, dSupplierReturnDate, cSupplierReturnWorker, cSupplierReturnRemark, bSupplierPay,
    dSupplierPayDate, cSupplierPayWorker, cSupplierPayRemark, mSupplier, cSupplierDot, bCollection, mCollection)
VALUES (@cPOrderCode, @cConsigneePhone, @cVenCode, @dSupperDate, @cCarrierWorker, @cCarrierRemark, @bSupplier, @cSupplierNumber,
    @bSupplierReturn, @cSupplierReturnCode, @dSupplierReturnDate, @cSupplierReturnWorker, @cSupplierReturnRemark, @bSupplierPay,
    @dSupplierPayDate, @cSupplierPayWorker, @cSupplierPayRemark, @mSupplier, @cSupplierDot, @bCollection, @mCollection)
GO
CREATE PROCEDURE UpdateCarrier @cPOrderCode nvarchar(50) = NULL, @cConsigneePhone nvarchar(50) = NULL, @cVenCode nvarchar(50) = NULL,
    @dSupperDate datetime = NULL, @cCarrierWorker nvarchar(50) = NULL, @cCarrierRemark nvarchar(200) = NULL, @bSupplier int = NULL,
    @cSupplierNumber nvarchar(50) = NULL, @bSupplierReturn int = NULL, @cSupplierReturnCode nvarchar(50) = NULL,
    @dSupplierReturnDate datetime = NULL, @cSupplierReturnWorker nvarchar(50) = NULL, @cSupplierReturnRemark nvarchar(200) = NULL,
    @bSupplierPay int = NULL, @dSupplierPayDate datetime = NULL, @cSupplierPayWorker nvarchar(50) = NULL,
    @cSupplierPayRemark nvarchar(200) = NULL, @mSupplier decimal(18,2) = NULL, @cSupplierDot nvarchar(50) = NULL,
    @bCollection int = NULL, @mCollection decimal(18,2) = NULL, @mPaidSupplier decimal(18,2) = NULL
AS
UPDATE Carrier SET cConsigneePhone = @cConsigneePhone, cVenCode = @cVenCode, dSupperDate = @dSupperDate, cCarrierWorker = @cCarrierWorker,
    cCarrierRemark = @cCarrierRemark, bSupplier = @bSupplier, cSupplierNumber = @cSupplierNumber, bSupplierReturn = @bSupplierReturn,
    cSupplierReturnCode = @cSupplierReturnCode, dSupplierReturnDate = @dSupplierReturnDate, cSupplierReturnWorker = @cSupplierReturnWorker,
    cSupplierReturnRemark = @cSupplierReturnRemark, bSupplierPay = @bSupplierPay, dSupplierPayDate = @dSupplierPayDate,
    cSupplierPayWorker = @cSupplierPayWorker, cSupplierPayRemark = @cSupplierPayRemark, mSupplier = @mSupplier,
    cSupplierDot = @cSupplierDot, bCollection = @bCollection, mCollection = @mCollection, mPaidSupplier = @mPaidSupplier
WHERE cPOrderCode = @cPOrderCode
GO
CREATE TABLE Car (
    cId nvarchar(50) PRIMARY KEY,
    clicense nvarchar(50),
    cengine_NO nvarchar(50),
    cbrand nvarchar(100),
    iload decimal(18,2),
    describe nvarchar(200),
    ctransSectionId nvarchar(50),
    cdriver nvarchar(50),
    cown int,
    ccoverLease nvarchar(100),
    ccoverLeasePhone nvarchar(50),
    ileaseYears int,
    mm decimal(18,2),
    cRemark1 nvarchar(200),
    cRemark2 nvarchar(200),
    cRemark3 nvarchar(200)
)
GO
CREATE VIEW VOwnCar AS
SELECT * FROM Car WHERE cown = 1
GO
CREATE PROCEDURE AddCar @cId nvarchar(50) = NULL, @clicense nvarchar(50) = NULL, @cengine_NO nvarchar(50) = NULL,
    @cbrand nvarchar(100) = NULL, @iload decimal(18,2) = NULL, @describe nvarchar(200) = NULL, @ctransSectionId nvarchar(50) = NULL,
    @cdriver nvarchar(50) = NULL, @cown int = NULL, @ccoverLease nvarchar(100) = NULL, @ccoverLeasePhone nvarchar(50) = NULL,
    @ileaseYears int = NULL, @mm decimal(18,2) = NULL, @cRemark1 nvarchar(200) = NULL, @cRemark2 nvarchar(200) = NULL,
    @cRemark3 nvarchar(200) = NULL
AS
INSERT INTO Car (cId, clicense, cengine_NO, cbrand, iload, describe, ctransSectionId, cdriver, cown, ccoverLease, ccoverLeasePhone,
    ileaseYears, mm, cRemark1, cRemark2, cRemark3)
VALUES (@cId, @clicense, @cengine_NO, @cbrand, @iload, @describe, @ctransSectionId, @cdriver, @cown, @ccoverLease, @ccoverLeasePhone,
    @ileaseYears, @mm, @cRemark1, @cRemark2, @cRemark3)
GO
CREATE PROCEDURE UpdateCar @cId nvarchar(50) = NULL, @clicense nvarchar(50) = NULL, @cengine_NO nvarchar(50) = NULL,
    @cbrand nvarchar(100) = NULL, @iload decimal(18,2) = NULL, @describe nvarchar(200) = NULL, @ctransSectionId nvarchar(50) = NULL,
    @cdriver nvarchar(50) = NULL, @cown int = NULL, @ccoverLease nvarchar(100) = NULL, @ccoverLeasePhone nvarchar(50) = NULL,
    @ileaseYears int = NULL, @mm decimal(18,2) = NULL, @cRemark1 nvarchar(200) = NULL, @cRemark2 nvarchar(200) = NULL,
    @cRemark3 nvarchar(200) = NULL
AS
UPDATE Car SET clicense = @clicense, cengine_NO = @cengine_NO, cbrand = @cbrand, iload = @iload, describe = @describe,
    ctransSectionId = @ctransSectionId, cdriver = @cdriver, cown = @cown, ccoverLease = @ccoverLease,
    ccoverLeasePhone = @ccoverLeasePhone, ileaseYears = @ileaseYears, mm = @mm, cRemark1 = @cRemark1, cRemark2 = @cRemark2,
    cRemark3 = @cRemark3
WHERE cId = @cId
GO
CREATE TABLE Repair (
    cRepCode nvarchar(50) PRIMARY KEY,
    mm decimal(18,2),
    cLicensePL nvarchar(50),
    cNotes nvarchar(500),
    cBillNO nvarchar(50),
    cBillType nvarchar(50),
    rPayType nvarchar(50),
    cPsnCode nvarchar(50),
    cPsnName nvarchar(50),
    dCreateDate datetime,
    cRemark1 nvarchar(200),
    cRemark2 nvarchar(200),
    cRemark3 nvarchar(200),
    cYPeriod nvarchar(50),
    bVouch int,
    csup_id nvarchar(50),
    idoc int
)
GO
CREATE PROCEDURE AddRepair @cRepCode nvarchar(50) = NULL, @mm decimal(18,2) = NULL, @cLicensePL nvarchar(50) = NULL,
    @cNotes nvarchar(500) = NULL, @cBillNO nvarchar(50) = NULL, @cBillType nvarchar(50) = NULL, @rPayType nvarchar(50) = NULL,
    @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL, @dCreateDate datetime = NULL, @cRemark1 nvarchar(200) = NULL,
    @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @cYPeriod nvarchar(50) = NULL, @bVouch int = NULL,
    @csup_id nvarchar(50) = NULL, @idoc int = NULL
AS
INSERT INTO Repair (cRepCode, mm, cLicensePL, cNotes, cBillNO, cBillType, rPayType, cPsnCode, cPsnName, dCreateDate,
    cRemark1, cRemark2, cRemark3, cYPeriod, bVouch, csup_id, idoc)
VALUES (@cRepCode, @mm, @cLicensePL, @cNotes, @cBillNO, @cBillType, @rPayType, @cPsnCode, @cPsnName, @dCreateDate,
    @cRemark1, @cRemark2, @cRemark3, @cYPeriod, @bVouch, @csup_id, @idoc)
GO
CREATE PROCEDURE UpdateRepair @cRepCode nvarchar(50) = NULL, @mm decimal(18,2) = NULL, @cLicensePL nvarchar(50) = NULL,
    @cNotes nvarchar(500) = NULL, @cBillNO nvarchar(50) = NULL, @cBillType nvarchar(50) = NULL, @rPayType nvarchar(50) = NULL,
    @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL, @dCreateDate datetime = NULL, @cRemark1 nvarchar(200) = NULL,
    @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @cYPeriod nvarchar(50) = NULL, @bVouch int = NULL,
    @csup_id nvarchar(50) = NULL, @idoc int = NULL
AS
UPDATE Repair SET mm = @mm, cLicensePL = @cLicensePL, cNotes = @cNotes, cBillNO = @cBillNO, cBillType = @cBillType,
    rPayType = @rPayType, cPsnCode = @cPsnCode, cPsnName = @cPsnName, dCreateDate = @dCreateDate, cRemark1 = @cRemark1,
    cRemark2 = @cRemark2, cRemark3 = @cRemark3, cYPeriod = @cYPeriod, bVouch = @bVouch, csup_id = @csup_id, idoc = @idoc
WHERE cRepCode = @cRepCode
GO
CREATE TABLE RoadToll (
    cRoadTCode nvarchar(50) PRIMARY KEY,
    mm decimal(18,2),
    rPayType nvarchar(50),
    cLicensePL nvarchar(50),
    cBillNO nvarchar(50),
    rTransSecCode nvarchar(50),
    cTransSecName nvarchar(100),
    cPsnCode nvarchar(50),
    cPsnName nvarchar(50),
    cDepCode nvarchar(50),
    cDepName nvarchar(100),
    dCreateDate datetime,
    cRemark1 nvarchar(200),
    cRemark2 nvarchar(200),
    cRemark3 nvarchar(200),
    cYPeriod nvarchar(50),
    bVouch int,
    csup_id nvarchar(50),
    idoc int
)
GO
CREATE PROCEDURE AddRoadToll @cRoadTCode nvarchar(50) = NULL, @mm decimal(18,2) = NULL, @rPayType nvarchar(50) = NULL,
    @cLicensePL nvarchar(50) = NULL, @cBillNO nvarchar(50) = NULL, @rTransSecCode nvarchar(50) = NULL,
    @cTransSecName nvarchar(100) = NULL, @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL, @cDepCode nvarchar(50) = NULL,
    @cDepName nvarchar(100) = NULL, @dCreateDate datetime = NULL, @cRemark1 nvarchar(200) = NULL, @cRemark2 nvarchar(200) = NULL,
    @cRemark3 nvarchar(200) = NULL, @cYPeriod nvarchar(50) = NULL, @bVouch int = NULL, @csup_id nvarchar(50) = NULL, @idoc int = NULL
AS
INSERT INTO RoadToll (cRoadTCode, mm, rPayType, cLicensePL, cBillNO, rTransSecCode, cTransSecName, cPsnCode, cPsnName, cDepCode,
    cDepName, dCreateDate, cRemark1, cRemark2, cRemark3, cYPeriod, bVouch, csup_id, idoc)
VALUES (@cRoadTCode, @mm, @rPayType, @cLicensePL, @cBillNO, @rTransSecCode, @cTransSecName, @cPsnCode, @cPsnName, @cDepCode,
    @cDepName, @dCreateDate, @cRemark1, @cRemark2, @cRemark3, @cYPeriod, @bVouch, @csup_id, @idoc)
GO
CREATE PROCEDURE UpdateRoadToll @cRoadTCode nvarchar(50) = NULL, @mm decimal(18,2) = NULL, @rPayType nvarchar(50) = NULL,
    @cLicensePL nvarchar(50) = NULL, @cBillNO nvarchar(50) = NULL, @rTransSecCode nvarchar(50) = NULL,
    @cTransSecName nvarchar(100) = NULL, @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL, @cDepCode nvarchar(50) = NULL,
    @cDepName nvarchar(100) = NULL, @dCreateDate datetime = NULL, @cRemark1 nvarchar(200) = NULL, @cRemark2 nvarchar(200) = NULL,
    @cRemark3 nvarchar(200) = NULL, @cYPeriod nvarchar(50) = NULL, @bVouch int = NULL, @csup_id nvarchar(50) = NULL, @idoc int = NULL
AS
UPDATE RoadToll SET mm = @mm, rPayType = @rPayType, cLicensePL = @cLicensePL, cBillNO = @cBillNO, rTransSecCode = @rTransSecCode,
    cTransSecName = @cTransSecName, cPsnCode = @cPsnCode, cPsnName = @cPsnName, cDepCode = @cDepCode, cDepName = @cDepName,
    dCreateDate = @dCreateDate, cRemark1 = @cRemark1, cRemark2 = @cRemark2, cRemark3 = @cRemark3, cYPeriod = @cYPeriod,
    bVouch = @bVouch, csup_id = @csup_id, idoc = @idoc
WHERE cRoadTCode = @cRoadTCode
GO
CREATE TABLE Tire (
    cTireCode nvarchar(50) PRIMARY KEY,
    mm decimal(18,2),
    cTirePos nvarchar(50),
    cBillNO nvarchar(50),
    cBillType nvarchar(50),
    rPayType nvarchar(50),
    idoc int,
    cPsnCode nvarchar(50),
    cPsnName nvarchar(50),
    dCreateDate datetime,
    cRemark1 nvarchar(200),
    cRemark2 nvarchar(200),
    cRemark3 nvarchar(200),
    cLicensePL nvarchar(50),
    isum int,
    cYPeriod nvarchar(50),
    bVouch int,
    csup_id nvarchar(50)
)
GO
CREATE PROCEDURE AddTire @cTireCode nvarchar(50) = NULL, @mm decimal(18,2) = NULL, @cTirePos nvarchar(50) = NULL,
    @cBillNO nvarchar(50) = NULL, @cBillType nvarchar(50) = NULL, @rPayType nvarchar(50) = NULL, @idoc int = NULL,
    @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL, @dCreateDate datetime = NULL, @cRemark1 nvarchar(200) = NULL,
    @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @cLicensePL nvarchar(50) = NULL, @isum int = NULL,
    @cYPeriod nvarchar(50) = NULL, @bVouch int = NULL, @csup_id nvarchar(50) = NULL
AS
INSERT INTO Tire (cTireCode, mm, cTirePos, cBillNO, cBillType, rPayType, idoc, cPsnCode, cPsnName, dCreateDate, cRemark1, cRemark2,
    cRemark3, cLicensePL, isum, cYPeriod, bVouch, csup_id)
VALUES (@cTireCode, @mm, @cTirePos, @cBillNO, @cBillType, @rPayType, @idoc, @cPsnCode, @cPsnName, @dCreateDate, @cRemark1, @cRemark2,
    @cRemark3, @cLicensePL, @isum, @cYPeriod, @bVouch, @csup_id)
GO
CREATE PROCEDURE UpdateTire @cTireCode nvarchar(50) = NULL, @mm decimal(18,2) = NULL, @cTirePos nvarchar(50) = NULL,
    @cBillNO nvarchar(50) = NULL, @cBillType nvarchar(50) = NULL, @rPayType nvarchar(50) = NULL, @idoc int = NULL,
    @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL, @dCreateDate datetime = NULL, @cRemark1 nvarchar(200) = NULL,
    @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @cLicensePL nvarchar(50) = NULL, @isum int = NULL,
    @cYPeriod nvarchar(50) = NULL, @bVouch int = NULL, @csup_id nvarchar(50) = NULL
AS
UPDATE Tire SET mm = @mm, cTirePos = @cTirePos, cBillNO = @cBillNO, cBillType = @cBillType, rPayType = @rPayType, idoc = @idoc,
    cPsnCode = @cPsnCode, cPsnName = @cPsnName, dCreateDate = @dCreateDate, cRemark1 = @cRemark1, cRemark2 = @cRemark2,
    cRemark3 = @cRemark3, cLicensePL = @cLicensePL, isum = @isum, cYPeriod = @cYPeriod, bVouch = @bVouch, csup_id = @csup_id
WHERE cTireCode = @cTireCode
GO
CREATE TABLE OilCard (
    cOilCdCode nvarchar(50) PRIMARY KEY,
    cCardNO nvarchar(50),
    mm decimal(18,2),
    cBillNO nvarchar(50),
    rPayType nvarchar(50),
    dBuyDate datetime,
    mBalance decimal(18,2),
    cRemark1 nvarchar(200),
    cRemark2 nvarchar(200),
    cRemark3 nvarchar(200),
    cYPeriod nvarchar(50),
    bVouch int,
    csup_id nvarchar(50),
    idoc int
)
GO
CREATE PROCEDURE AddOilCard @cOilCdCode nvarchar(50) = NULL, @cCardNO nvarchar(50) = NULL, @mm decimal(18,2) = NULL,
    @cBillNO nvarchar(50) = NULL, @rPayType nvarchar(50) = NULL, @dBuyDate datetime = NULL, @mBalance decimal(18,2) = NULL,
    @cRemark1 nvarchar(200) = NULL, @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @cYPeriod nvarchar(50) = NULL,
    @bVouch int = NULL, @csup_id nvarchar(50) = NULL, @idoc int = NULL
AS
INSERT INTO OilCard (cOilCdCode, cCardNO, mm, cBillNO, rPayType, dBuyDate, mBalance, cRemark1, cRemark2, cRemark3, cYPeriod,
    bVouch, csup_id, idoc)
VALUES (@cOilCdCode, @cCardNO, @mm, @cBillNO, @rPayType, @dBuyDate, @mBalance, @cRemark1, @cRemark2, @cRemark3, @cYPeriod,
    @bVouch, @csup_id, @idoc)
GO
CREATE PROCEDURE UpdateOilCard @cOilCdCode nvarchar(50) = NULL, @cCardNO nvarchar(50) = NULL, @mm decimal(18,2) = NULL,
    @cBillNO nvarchar(50) = NULL, @rPayType nvarchar(50) = NULL, @dBuyDate datetime = NULL, @mBalance decimal(18,2) = NULL,
    @cRemark1 nvarchar(200) = NULL, @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @cYPeriod nvarchar(50) = NULL,
    @bVouch int = NULL, @csup_id nvarchar(50) = NULL, @idoc int = NULL
AS
UPDATE OilCard SET cCardNO = @cCardNO, mm = @mm, cBillNO = @cBillNO, rPayType = @rPayType, dBuyDate = @dBuyDate,
    mBalance = @mBalance, cRemark1 = @cRemark1, cRemark2 = @cRemark2, cRemark3 = @cRemark3, cYPeriod = @cYPeriod,
    bVouch = @bVouch, csup_id = @csup_id, idoc = @idoc
WHERE cOilCdCode = @cOilCdCode
GO
CREATE TABLE FuelBills (
    cFuelCode nvarchar(50) PRIMARY KEY,
    mm decimal(18,2),
    cBillNO nvarchar(50),
    cPayType nvarchar(50),
    cPsnCode nvarchar(50),
    cPsnName nvarchar(50),
    cDepCode nvarchar(50),
    cDepName nvarchar(100),
    cLicensePL nvarchar(50),
    dCreateDate datetime,
    cRemark1 nvarchar(200),
    cRemark2 nvarchar(200),
    cRemark3 nvarchar(200),
    csup_id nvarchar(50)
)
GO
CREATE PROCEDURE AddFuelBills @cFuelCode nvarchar(50) = NULL, @mm decimal(18,2) = NULL, @cBillNO nvarchar(50) = NULL,
    @cPayType nvarchar(50) = NULL, @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL, @cDepCode nvarchar(50) = NULL,
    @cDepName nvarchar(100) = NULL, @cLicensePL nvarchar(50) = NULL, @dCreateDate datetime = NULL, @cRemark1 nvarchar(200) = NULL,
    @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @csup_id nvarchar(50) = NULL
AS
INSERT INTO FuelBills (cFuelCode, mm, cBillNO, cPayType, cPsnCode, cPsnName, cDepCode, cDepName, cLicensePL, dCreateDate,
    cRemark1, cRemark2, cRemark3, csup_id)
VALUES (@cFuelCode, @mm, @cBillNO, @cPayType, @cPsnCode, @cPsnName, @cDepCode, @cDepName, @cLicensePL, @dCreateDate,
    @cRemark1, @cRemark2, @cRemark3, @csup_id)
GO
CREATE PROCEDURE UpdateFuelBills @cFuelCode nvarchar(50) = NULL, @mm decimal(18,2) = NULL, @cBillNO nvarchar(50) = NULL,
    @cPayType nvarchar(50) = NULL, @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL, @cDepCode nvarchar(50) = NULL,
    @cDepName nvarchar(100) = NULL, @cLicensePL nvarchar(50) = NULL, @dCreateDate datetime = NULL, @cRemark1 nvarchar(200) = NULL,
    @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @csup_id nvarchar(50) = NULL
AS
UPDATE FuelBills SET mm = @mm, cBillNO = @cBillNO, cPayType = @cPayType, cPsnCode = @cPsnCode, cPsnName = @cPsnName,
    cDepCode = @cDepCode, cDepName = @cDepName, cLicensePL = @cLicensePL, dCreateDate = @dCreateDate, cRemark1 = @cRemark1,
    cRemark2 = @cRemark2, cRemark3 = @cRemark3, csup_id = @csup_id
WHERE cFuelCode = @cFuelCode
GO
CREATE TABLE ParkingRate (
    cParRaCode nvarchar(50) PRIMARY KEY,
    mm decimal(18,2),
    cNotes nvarchar(500),
    cBillNO nvarchar(50),
    cBillType nvarchar(50),
    rPayType nvarchar(50),
    idoc int,
    cPsnCode nvarchar(50),
    cPsnName nvarchar(50),
    dCreateDate datetime,
    cRemark1 nvarchar(200),
    cRemark2 nvarchar(200),
    cRemark3 nvarchar(200),
    cLicensePL nvarchar(50),
    cYPeriod nvarchar(50),
    bVouch int,
    csup_id nvarchar(50)
)
GO
CREATE PROCEDURE AddParkingRate @cParRaCode nvarchar(50) = NULL, @mm decimal(18,2) = NULL, @cNotes nvarchar(500) = NULL,
    @cBillNO nvarchar(50) = NULL, @cBillType nvarchar(50) = NULL, @rPayType nvarchar(50) = NULL, @idoc int = NULL,
    @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL, @dCreateDate datetime = NULL, @cRemark1 nvarchar(200) = NULL,
    @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @cLicensePL nvarchar(50) = NULL, @cYPeriod nvarchar(50) = NULL,
    @bVouch int = NULL, @csup_id nvarchar(50) = NULL
AS
INSERT INTO ParkingRate (cParRaCode, mm, cNotes, cBillNO, cBillType, rPayType, idoc, cPsnCode, cPsnName, dCreateDate, cRemark1,
    cRemark2, cRemark3, cLicensePL, cYPeriod, bVouch, csup_id)
VALUES (@cParRaCode, @mm, @cNotes, @cBillNO, @cBillType, @rPayType, @idoc, @cPsnCode, @cPsnName, @dCreateDate, @cRemark1,
    @cRemark2, @cRemark3, @cLicensePL, @cYPeriod, @bVouch, @csup_id)
GO
CREATE PROCEDURE UpdateParkingRate @cParRaCode nvarchar(50) = NULL, @mm decimal(18,2) = NULL, @cNotes nvarchar(500) = NULL,
    @cBillNO nvarchar(50) = NULL, @cBillType nvarchar(50) = NULL, @rPayType nvarchar(50) = NULL, @idoc int = NULL,
    @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL, @dCreateDate datetime = NULL, @cRemark1 nvarchar(200) = NULL,
    @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @cLicensePL nvarchar(50) = NULL, @cYPeriod nvarchar(50) = NULL,
    @bVouch int = NULL, @csup_id nvarchar(50) = NULL
AS
UPDATE ParkingRate SET mm = @mm, cNotes = @cNotes, cBillNO = @cBillNO, cBillType = @cBillType, rPayType = @rPayType, idoc = @idoc,
    cPsnCode = @cPsnCode, cPsnName = @cPsnName, dCreateDate = @dCreateDate, cRemark1 = @cRemark1, cRemark2 = @cRemark2,
    cRemark3 = @cRemark3, cLicensePL = @cLicensePL, cYPeriod = @cYPeriod, bVouch = @bVouch, csup_id = @csup_id
WHERE cParRaCode = @cParRaCode
GO
CREATE TABLE OneYearExpire (
    cOneYECode nvarchar(50) PRIMARY KEY,
    rType int,
    mm decimal(18,2),
    dBeginDate datetime,
    iMonths int,
    dEnd datetime
)
GO
CREATE PROCEDURE AddOneYearExpire @cOneYECode nvarchar(50) = NULL, @rType int = NULL, @mm decimal(18,2) = NULL,
    @dBeginDate datetime = NULL, @iMonths int = NULL, @dEnd datetime = NULL
AS
INSERT INTO OneYearExpire (cOneYECode, rType, mm, dBeginDate, iMonths, dEnd)
VALUES (@cOneYECode, @rType, @mm, @dBeginDate, @iMonths, @dEnd)
GO
CREATE PROCEDURE UpdateOneYearExpire @cOneYECode nvarchar(50) = NULL, @rType int = NULL, @mm decimal(18,2) = NULL,
    @dBeginDate datetime = NULL, @iMonths int = NULL, @dEnd datetime = NULL
AS
UPDATE OneYearExpire SET rType = @rType, mm = @mm, dBeginDate = @dBeginDate, iMonths = @iMonths, dEnd = @dEnd
WHERE cOneYECode = @cOneYECode
GO
CREATE TABLE TransSection (
    id nvarchar(50) PRIMARY KEY,
    name nvarchar(100),
    dots nvarchar(4000),
    remark1 nvarchar(200),
    remark2 nvarchar(200),
    remark3 nvarchar(200),
    cStartDot nvarchar(50),
    cEndDot nvarchar(50),
    id_equal nvarchar(50)
)
GO
CREATE PROCEDURE AddTransSection @id nvarchar(50) = NULL, @name nvarchar(100) = NULL, @dots nvarchar(4000) = NULL,
    @remark1 nvarchar(200) = NULL, @remark2 nvarchar(200) = NULL, @remark3 nvarchar(200) = NULL, @cStartDot nvarchar(50) = NULL,
    @cEndDot nvarchar(50) = NULL, @id_equal nvarchar(50) = NULL
AS
INSERT INTO TransSection (id, name, dots, remark1, remark2, remark3, cStartDot, cEndDot, id_equal)
VALUES (@id, @name, @dots, @remark1, @remark2, @remark3, @cStartDot, @cEndDot, @id_equal)
GO
CREATE PROCEDURE UpdateTransSection @id nvarchar(50) = NULL, @name nvarchar(100) = NULL, @dots nvarchar(4000) = NULL,
    @remark1 nvarchar(200) = NULL, @remark2 nvarchar(200) = NULL, @remark3 nvarchar(200) = NULL, @cStartDot nvarchar(50) = NULL,
    @cEndDot nvarchar(50) = NULL, @id_equal nvarchar(50) = NULL
AS
UPDATE TransSection SET name = @name, dots = @dots, remark1 = @remark1, remark2 = @remark2, remark3 = @remark3,
    cStartDot = @cStartDot, cEndDot = @cEndDot, id_equal = @id_equal
WHERE id = @id
GO
CREATE TABLE HoldAuth (
    cAcc_Id nvarchar(50),
    iYear nvarchar(50),
    cUser_Id nvarchar(50),
    cAuth_Id nvarchar(50)
)
GO
CREATE PROCEDURE AddHoldAuth @cAcc_Id nvarchar(50) = NULL, @iYear nvarchar(50) = NULL, @cUser_Id nvarchar(50) = NULL,
    @cAuth_Id nvarchar(50) = NULL
AS
INSERT INTO HoldAuth (cAcc_Id, iYear, cUser_Id, cAuth_Id)
VALUES (@cAcc_Id, @iYear, @cUser_Id, @cAuth_Id)
GO
CREATE PROCEDURE UpdateHoldAuth @cAcc_Id nvarchar(50) = NULL, @iYear nvarchar(50) = NULL, @cUser_Id nvarchar(50) = NULL,
    @cAuth_Id nvarchar(50) = NULL
AS
UPDATE HoldAuth SET cAcc_Id = @cAcc_Id, iYear = @iYear, cAuth_Id = @cAuth_Id
WHERE cUser_Id = @cUser_Id
GO
