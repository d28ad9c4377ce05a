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

-- ===== B. Waybills and their follow-up =====
CREATE TABLE PrintOrder (
    cPOrderCode nvarchar(50) PRIMARY KEY,
    motherOrderCode nvarchar(50),
    cPiaohao nvarchar(50),
    cCusCode nvarchar(50),
    cConsignee nvarchar(100),
    cConsigneePhone nvarchar(50),
    cConsigneeHand nvarchar(50),
    cConAddress nvarchar(200),
    cDeliverAddr nvarchar(200),
    cProName nvarchar(100),
    iNumber int,
    iStock int,
    dWeight decimal(18,2),
    dCube decimal(18,2),
    cPacking nvarchar(50),
    cInsured decimal(18,2),
    mFreight decimal(18,2),
    mPaidFreight decimal(18,2),
    mInsurance decimal(18,2),
    mshf decimal(18,2),
    mdf decimal(18,2),
    mdfxf bit,
    mywf decimal(18,2),
    mjhf decimal(18,2),
    mbf decimal(18,2),
    mgbf decimal(18,2),
    mhksxf decimal(18,2),
    mhksxfdf bit,
    mqtfy decimal(18,2),
    mqtdk decimal(18,2),
    mhdf decimal(18,2),
    mSum decimal(18,2),
    rPayType int,
    cPayTypeName nvarchar(50),
    rDelType int,
    dCongiDate datetime,
    cDeliverMen nvarchar(50),
    cDeliverPhone nvarchar(50),
    cDeliverID nvarchar(50),
    cRemark1 nvarchar(500),
    bHomeDeli int,
    cHomeDelCode nvarchar(50),
    bEntrust int,
    cEntrustName nvarchar(100),
    cEntrust_NO nvarchar(50),
    dEntrustDate datetime,
    csettle nvarchar(50),
    cn_id nvarchar(50),
    dt_date datetime,
    cStartDot nvarchar(50),
    cEndDot nvarchar(50),
    cCurrentDot nvarchar(50),
    contractualCustomer int,
    cConsigneeID nvarchar(50),
    cdestination nvarchar(100),
    cConsigneeDot nvarchar(50),
    cPaymentGoods decimal(18,2),
    cPaymentGoodsType nvarchar(50),
    cCardholder nvarchar(50),
    cBank nvarchar(100),
    cCardNumber nvarchar(50),
    cReceivingDriver nvarchar(50),
    cRecording nvarchar(50),
    cMakeDate datetime,
    iReturnNumber int,
    cReturnAsk nvarchar(200),
    csalesman nvarchar(50),
    cVenCode nvarchar(50),
    cVenAbbName nvarchar(100),
    hkState int,
    waybillState int,
    transportState int,
    bend int,
    bSupplier int,
    bTransferSend int,
    dTransferSendDate datetime,
    cTransferSendWorker nvarchar(50)
)
GO
CREATE PROCEDURE AddPrintOrder @hkState int = NULL, @cPOrderCode nvarchar(50) = NULL, @motherOrderCode nvarchar(50) = NULL,
    @cCusCode nvarchar(50) = NULL, @cConsignee nvarchar(100) = NULL, @cConsigneePhone nvarchar(50) = NULL,
    @cConsigneeHand nvarchar(50) = NULL, @cConAddress nvarchar(200) = NULL, @cDeliverAddr nvarchar(200) = NULL,
    @mFreight decimal(18,2) = NULL, @mPaidFreight decimal(18,2) = NULL, @mInsurance decimal(18,2) = NULL, @rPayType int = NULL,
    @rDelType int = NULL, @dCongiDate datetime = NULL, @cDeliverMen nvarchar(50) = NULL, @cDeliverPhone nvarchar(50) = NULL,
    @cRemark1 nvarchar(500) = NULL, @bHomeDeli int = NULL, @cCurrentDot nvarchar(50) = NULL, @cHomeDelCode nvarchar(50) = NULL,
    @bEntrust int = NULL, @cEntrustName nvarchar(100) = NULL, @cEntrust_NO nvarchar(50) = NULL, @dEntrustDate datetime = NULL,
    @csettle nvarchar(50) = NULL, @cn_id nvarchar(50) = NULL, @dt_date datetime = NULL, @cEndDot nvarchar(50) = NULL,
    @cStartDot nvarchar(50) = NULL, @mshf decimal(18,2) = NULL, @mdf decimal(18,2) = NULL, @mdfxf bit = NULL,
    @mywf decimal(18,2) = NULL, @mjhf decimal(18,2) = NULL, @mbf decimal(18,2) = NULL, @mgbf decimal(18,2) = NULL,
    @mhksxf decimal(18,2) = NULL, @mhksxfdf bit = NULL, @mqtfy decimal(18,2) = NULL, @mqtdk decimal(18,2) = NULL,
    @mSum decimal(18,2) = NULL, @cDeliverID nvarchar(50) = NULL, @contractualCustomer int = NULL, @cConsigneeID nvarchar(50) = NULL,
    @cdestination nvarchar(100) = NULL, @cConsigneeDot nvarchar(50) = NULL, @cPaymentGoods decimal(18,2) = NULL,
    @cPaymentGoodsType nvarchar(50) = NULL, @cCardholder nvarchar(50) = NULL, @cBank nvarchar(100) = NULL,
    @cCardNumber nvarchar(50) = NULL, @cReceivingDriver nvarchar(50) = NULL, @cRecording nvarchar(50) = NULL,
    @cMakeDate datetime = NULL, @cPacking nvarchar(50) = NULL, @cInsured decimal(18,2) = NULL, @iStock int = NULL,
    @cProName nvarchar(100) = NULL, @iNumber int = NULL, @dWeight decimal(18,2) = NULL, @dCube decimal(18,2) = NULL,
    @iReturnNumber int = NULL, @mhdf decimal(18,2) = NULL, @csalesman nvarchar(50) = NULL, @cReturnAsk nvarchar(200) = NULL,
    @cVenCode nvarchar(50) = NULL, @cVenAbbName nvarchar(100) = NULL, @cPiaohao nvarchar(50) = NULL, @waybillState int = NULL,
    @transportState int = NULL
AS
INSERT INTO PrintOrder (hkState, cPOrderCode, motherOrderCode, cCusCode, cConsignee, cConsigneePhone, cConsigneeHand, cConAddress,
    cDeliverAddr, mFreight, mPaidFreight, mInsurance, rPayType, rDelType, dCongiDate, cDeliverMen, cDeliverPhone, cRemark1,
    bHomeDeli, cCurrentDot, cHomeDelCode, bEntrust, cEntrustName, cEntrust_NO, dEntrustDate, csettle, cn_id, dt_date, cEndDot,
    cStartDot, mshf, mdf, mdfxf, mywf, mjhf, mbf, mgbf, mhksxf, mhksxfdf, mqtfy, mqtdk, mSum, cDeliverID, contractualCustomer,
    cConsigneeID, cdestination, cConsigneeDot, cPaymentGoods, cPaymentGoodsType, cCardholder, cBank, cCardNumber,
    cReceivingDriver, cRecording, cMakeDate, cPacking, cInsured, iStock, cProName, iNumber, dWeight, dCube, iReturnNumber, mhdf,
    csalesman, cReturnAsk, cVenCode, cVenAbbName, cPiaohao, waybillState, transportState)
VALUES (@hkState, @cPOrderCode, @motherOrderCode, @cCusCode, @cConsignee, @cConsigneePhone, @cConsigneeHand, @cConAddress,
    @cDeliverAddr, @mFreight, @mPaidFreight, @mInsurance, @rPayType, @rDelType, @dCongiDate, @cDeliverMen, @cDeliverPhone, @cRemark1,
    @bHomeDeli, @cCurrentDot, @cHomeDelCode, @bEntrust, @cEntrustName, @cEntrust_NO, @dEntrustDate, @csettle, @cn_id, @dt_date, @cEndDot,
    @cStartDot, @mshf, @mdf, @mdfxf, @mywf, @mjhf, @mbf, @mgbf, @mhksxf, @mhksxfdf, @mqtfy, @mqtdk, @mSum, @cDeliverID, @contractualCustomer,
    @cConsigneeID, @cdestination, @cConsigneeDot, @cPaymentGoods, @cPaymentGoodsType, @cCardholder, @cBank, @cCardNumber,
    @cReceivingDriver, @cRecording, @cMakeDate, @cPacking, @cInsured, @iStock, @cProName, @iNumber, @dWeight, @dCube, @iReturnNumber, @mhdf,
    @csalesman, @cReturnAsk, @cVenCode, @cVenAbbName, @cPiaohao, @waybillState, @transportState)
GO
CREATE PROCEDURE UpdatePrintOrder @cPOrderCode nvarchar(50) = NULL, @cConsignee nvarchar(100) = NULL, @cCusCode nvarchar(50) = NULL,
    @cConsigneePhone nvarchar(50) = NULL, @cConsigneeHand nvarchar(50) = NULL, @cConAddress nvarchar(200) = NULL,
    @cDeliverAddr nvarchar(200) = NULL, @mFreight decimal(18,2) = NULL, @mPaidFreight decimal(18,2) = NULL,
    @mInsurance decimal(18,2) = NULL, @rPayType int = NULL, @rDelType int = NULL, @dCongiDate datetime = NULL,
    @cDeliverMen nvarchar(50) = NULL, @cDeliverPhone nvarchar(50) = NULL, @cRemark1 nvarchar(500) = NULL, @bHomeDeli int = NULL,
    @cCurrentDot nvarchar(50) = NULL, @cHomeDelCode nvarchar(50) = NULL, @bEntrust int = NULL, @cEntrustName nvarchar(100) = NULL,
    @cEntrust_NO nvarchar(50) = NULL, @dEntrustDate datetime = NULL, @csettle nvarchar(50) = NULL, @cn_id nvarchar(50) = NULL,
    @dt_date datetime = NULL, @cEndDot nvarchar(50) = NULL, @cStartDot nvarchar(50) = NULL, @mshf decimal(18,2) = NULL,
    @mdf decimal(18,2) = NULL, @mdfxf bit = NULL, @mywf decimal(18,2) = NULL, @mjhf decimal(18,2) = NULL, @mbf decimal(18,2) = NULL,
    @mgbf decimal(18,2) = NULL, @mhksxf decimal(18,2) = NULL, @mhksxfdf bit = NULL, @mqtfy decimal(18,2) = NULL,
    @mqtdk decimal(18,2) = NULL, @mSum decimal(18,2) = NULL, @cDeliverID nvarchar(50) = NULL, @contractualCustomer int = NULL,
    @cConsigneeID nvarchar(50) = NULL, @cdestination nvarchar(100) = NULL, @cConsigneeDot nvarchar(50) = NULL,
    @cPaymentGoods decimal(18,2) = NULL, @cPaymentGoodsType nvarchar(50) = NULL, @cCardholder nvarchar(50) = NULL,
    @cBank nvarchar(100) = NULL, @cCardNumber nvarchar(50) = NULL, @cReceivingDriver nvarchar(50) = NULL,
    @cRecording nvarchar(50) = NULL, @cMakeDate datetime = NULL, @cPacking nvarchar(50) = NULL, @cInsured decimal(18,2) = NULL,
    @iStock int = NULL, @cProName nvarchar(100) = NULL, @iNumber int = NULL, @dWeight decimal(18,2) = NULL,
    @dCube decimal(18,2) = NULL, @iReturnNumber int = NULL, @mhdf decimal(18,2) = NULL, @csalesman nvarchar(50) = NULL,
    @cReturnAsk nvarchar(200) = NULL
AS
UPDATE PrintOrder SET cConsignee = @cConsignee, cCusCode = @cCusCode, cConsigneePhone = @cConsigneePhone,
    cConsigneeHand = @cConsigneeHand, cConAddress = @cConAddress, cDeliverAddr = @cDeliverAddr, mFreight = @mFreight,
    mPaidFreight = @mPaidFreight, mInsurance = @mInsurance, rPayType = @rPayType, rDelType = @rDelType, dCongiDate = @dCongiDate,
    cDeliverMen = @cDeliverMen, cDeliverPhone = @cDeliverPhone, cRemark1 = @cRemark1, bHomeDeli = @bHomeDeli,
    cCurrentDot = @cCurrentDot, cHomeDelCode = @cHomeDelCode, bEntrust = @bEntrust, cEntrustName = @cEntrustName,
    cEntrust_NO = @cEntrust_NO, dEntrustDate = @dEntrustDate, csettle = @csettle, cn_id = @cn_id, dt_date = @dt_date,
    cEndDot = @cEndDot, cStartDot = @cStartDot, mshf = @mshf, mdf = @mdf, mdfxf = @mdfxf, mywf = @mywf, mjhf = @mjhf, mbf = @mbf,
    mgbf = @mgbf, mhksxf = @mhksxf, mhksxfdf = @mhksxfdf, mqtfy = @mqtfy, mqtdk = @mqtdk, mSum = @mSum, cDeliverID = @cDeliverID,
    contractualCustomer = @contractualCustomer, cConsigneeID = @cConsigneeID, cdestination = @cdestination,
    cConsigneeDot = @cConsigneeDot, cPaymentGoods = @cPaymentGoods, cPaymentGoodsType = @cPaymentGoodsType,
    cCardholder = @cCardholder, cBank = @cBank, cCardNumber = @cCardNumber, cReceivingDriver = @cReceivingDriver,
    cRecording = @cRecording, cMakeDate = @cMakeDate, cPacking = @cPacking, cInsured = @cInsured, iStock = @iStock,
    cProName = @cProName, iNumber = @iNumber, dWeight = @dWeight, dCube = @dCube, iReturnNumber = @iReturnNumber, mhdf = @mhdf,
    csalesman = @csalesman, cReturnAsk = @cReturnAsk
WHERE cPOrderCode = @cPOrderCode
GO
CREATE TABLE PrintOrders (
    cPrintsOrder nvarchar(50) PRIMARY KEY,
    cPOrderCode nvarchar(50),
    inid int,
    cProName nvarchar(100),
    iNumber int,
    dWeight decimal(18,2),
    dCube decimal(18,2),
    cPacking nvarchar(50),
    cInsured decimal(18,2),
    iReturnNumber smallint,
    cReturnAsk nvarchar(200),
    cRemark nvarchar(500)
)
GO
CREATE PROCEDURE AddPrintOrders @cPrintsOrder nvarchar(50) = NULL, @cProName nvarchar(100) = NULL, @iNumber int = NULL,
    @dWeight decimal(18,2) = NULL, @dCube decimal(18,2) = NULL, @inid int = NULL, @cPOrderCode nvarchar(50) = NULL,
    @cRemark nvarchar(500) = NULL, @cPacking nvarchar(50) = NULL, @cInsured decimal(18,2) = NULL, @iReturnNumber smallint = NULL,
    @cReturnAsk nvarchar(200) = NULL
AS
INSERT INTO PrintOrders (cPrintsOrder, cProName, iNumber, dWeight, dCube, inid, cPOrderCode, cRemark, cPacking, cInsured,
    iReturnNumber, cReturnAsk)
VALUES (@cPrintsOrder, @cProName, @iNumber, @dWeight, @dCube, @inid, @cPOrderCode, @cRemark, @cPacking, @cInsured,
    @iReturnNumber, @cReturnAsk)
GO
CREATE PROCEDURE UpdatePrintOrders @cPrintsOrder nvarchar(50) = NULL, @cProName nvarchar(100) = NULL, @iNumber int = NULL,
    @dWeight decimal(18,2) = NULL, @dCube decimal(18,2) = NULL, @inid int = NULL, @cPOrderCode nvarchar(50) = NULL,
    @cRemark nvarchar(500) = NULL, @cPacking nvarchar(50) = NULL, @cInsured decimal(18,2) = NULL, @iReturnNumber smallint = NULL,
    @cReturnAsk nvarchar(200) = NULL
AS
UPDATE PrintOrders SET cProName = @cProName, iNumber = @iNumber, dWeight = @dWeight, dCube = @dCube, inid = @inid,
    cPOrderCode = @cPOrderCode, cRemark = @cRemark, cPacking = @cPacking, cInsured = @cInsured, iReturnNumber = @iReturnNumber,
    cReturnAsk = @cReturnAsk
WHERE cPrintsOrder = @cPrintsOrder
GO
CREATE TABLE Stowage (
    cDotOperCode nvarchar(50),
    cPOrderCode nvarchar(50),
    cOperDot nvarchar(50),
    bOwn int,
    bCarrier int,
    cDriver nvarchar(50),
    cOwnPhone nvarchar(50),
    cCarrierName nvarchar(100),
    cCarrierMen nvarchar(50),
    cCarrierPhone nvarchar(50),
    dStoDate datetime,
    cCarCode nvarchar(50),
    clicense nvarchar(50),
    bArrival int,
    dArrivalDate datetime,
    bStart int,
    cStartBatch nvarchar(50),
    dStartDate datetime,
    bSto int,
    cArrivalWorker nvarchar(50),
    iArrivalNum int,
    cStoWorker nvarchar(50),
    cStartWorker nvarchar(50),
    cStartNum int,
    cStartRemark nvarchar(500),
    cArrivalRemark nvarchar(500),
    cStoRemark nvarchar(500),
    cNextDot nvarchar(50),
    bStartDot int,
    bChangedDot int,
    bEndDot int,
    dWeight decimal(18,2),
    dCube decimal(18,2)
)
GO
CREATE PROCEDURE AddStowage @cDotOperCode nvarchar(50) = NULL, @cPOrderCode nvarchar(50) = NULL, @bOwn int = NULL,
    @bCarrier int = NULL, @cDriver nvarchar(50) = NULL, @cOwnPhone nvarchar(50) = NULL, @cCarrierName nvarchar(100) = NULL,
    @cCarrierMen nvarchar(50) = NULL, @cCarrierPhone nvarchar(50) = NULL, @dStoDate datetime = NULL, @cCarCode nvarchar(50) = NULL,
    @clicense nvarchar(50) = NULL, @cOperDot nvarchar(50) = NULL, @bArrival int = NULL, @dArrivalDate datetime = NULL,
    @bStart int = NULL, @cStartBatch nvarchar(50) = NULL, @dStartDate datetime = NULL, @bSto int = NULL,
    @cStartRemark nvarchar(500) = NULL, @cArrivalRemark nvarchar(500) = NULL, @cNextDot nvarchar(50) = NULL,
    @cArrivalWorker nvarchar(50) = NULL, @iArrivalNum int = NULL, @dWeight decimal(18,2) = NULL, @dCube decimal(18,2) = NULL,
    @bStartDot int = NULL, @bChangedDot int = NULL, @bEndDot int = NULL
AS
INSERT INTO Stowage (cDotOperCode, cPOrderCode, bOwn, bCarrier, cDriver, cOwnPhone, cCarrierName, cCarrierMen, cCarrierPhone,
    dStoDate, cCarCode, clicense, cOperDot, bArrival, dArrivalDate, bStart, cStartBatch, dStartDate, bSto, cStartRemark,
    cArrivalRemark, cNextDot, cArrivalWorker, iArrivalNum, dWeight, dCube, bStartDot, bChangedDot, bEndDot)
VALUES (@cDotOperCode, @cPOrderCode, @bOwn, @bCarrier, @cDriver, @cOwnPhone, @cCarrierName, @cCarrierMen, @cCarrierPhone,
    @dStoDate, @cCarCode, @clicense, @cOperDot, @bArrival, @dArrivalDate, @bStart, @cStartBatch, @dStartDate, @bSto, @cStartRemark,
    @cArrivalRemark, @cNextDot, @cArrivalWorker, @iArrivalNum, @dWeight, @dCube, @bStartDot, @bChangedDot, @bEndDot)
GO
CREATE PROCEDURE UpdateStowage @cDotOperCode nvarchar(50) = NULL, @cPOrderCode nvarchar(50) = NULL, @bOwn int = NULL,
    @bCarrier int = NULL, @cDriver nvarchar(50) = NULL, @cOwnPhone nvarchar(50) = NULL, @cCarrierName nvarchar(100) = NULL,
    @cCarrierMen nvarchar(50) = NULL, @cCarrierPhone nvarchar(50) = NULL, @dStoDate datetime = NULL, @cCarCode nvarchar(50) = NULL,
    @clicense nvarchar(50) = NULL, @cOperDot nvarchar(50) = NULL, @bArrival int = NULL, @dArrivalDate datetime = NULL,
    @bStart int = NULL, @cStartBatch nvarchar(50) = NULL, @dStartDate datetime = NULL, @bSto int = NULL,
    @cStartRemark nvarchar(500) = NULL, @cArrivalRemark nvarchar(500) = NULL, @cNextDot nvarchar(50) = NULL,
    @iArrivalNum int = NULL, @cStoRemark nvarchar(500) = NULL, @cStoWorker nvarchar(50) = NULL, @cStartWorker nvarchar(50) = NULL,
    @dWeight decimal(18,2) = NULL, @dCube decimal(18,2) = NULL, @bStartDot int = NULL, @bChangedDot int = NULL, @bEndDot int = NULL
AS
UPDATE Stowage SET cDotOperCode = @cDotOperCode, bOwn = @bOwn, bCarrier = @bCarrier, cDriver = @cDriver, cOwnPhone = @cOwnPhone,
    cCarrierName = @cCarrierName, cCarrierMen = @cCarrierMen, cCarrierPhone = @cCarrierPhone, dStoDate = @dStoDate,
    cCarCode = @cCarCode, clicense = @clicense, bArrival = @bArrival, dArrivalDate = @dArrivalDate, bStart = @bStart,
    cStartBatch = @cStartBatch, dStartDate = @dStartDate, bSto = @bSto, cStartRemark = @cStartRemark,
    cArrivalRemark = @cArrivalRemark, cNextDot = @cNextDot, iArrivalNum = @iArrivalNum, cStoRemark = @cStoRemark,
    cStoWorker = @cStoWorker, cStartWorker = @cStartWorker, dWeight = @dWeight, dCube = @dCube, bStartDot = @bStartDot,
    bChangedDot = @bChangedDot, bEndDot = @bEndDot
WHERE cPOrderCode = @cPOrderCode AND cOperDot = @cOperDot
GO
CREATE TABLE Shipping (
    ID int IDENTITY(1,1) PRIMARY KEY,
    cStartBatch nvarchar(50),
    cPOrderCode nvarchar(50),
    LoadingNumber int,
    InputNumber int,
    ScanningNumber int,
    UniNumber int,
    UniInputNumber int,
    UniScanningNumber int,
    ActualNumber int,
    AddTime datetime,
    DealMan nvarchar(50),
    Remark nvarchar(500)
)
GO
CREATE TABLE ShippingMain (
    ID int IDENTITY(1,1) PRIMARY KEY,
    cStartBatch nvarchar(50),
    TrainCode nvarchar(50),
    CarNumber nvarchar(50),
    Driver nvarchar(50),
    Dots nvarchar(500),
    IState int,
    StartDate datetime,
    ArriveDate datetime,
    Remark nvarchar(500),
    StartMan nvarchar(50),
    ArriveMan nvarchar(50),
    OperDot nvarchar(50),
    DFMoney decimal(18,2),
    YFMoney decimal(18,2),
    XFMoney decimal(18,2),
    HDFMoney decimal(18,2),
    YJMoney decimal(18,2),
    DFType int,
    HDFType int,
    XFType int,
    YJType int,
    startDot nvarchar(50),
    endDot nvarchar(50)
)
GO
CREATE TABLE Sign (
    ID int IDENTITY(1,1) PRIMARY KEY,
    cPOrderCode nvarchar(50),
    cSigner nvarchar(50),
    cSignRemark nvarchar(500),
    cSignWorker nvarchar(50),
    dSignDate datetime,
    bSign bit,
    cqsPhone nvarchar(50),
    cqsID nvarchar(50),
    Remark1 nvarchar(500),
    Remark2 nvarchar(500)
)
GO
CREATE TABLE Receipt (
    ID int IDENTITY(1,1) PRIMARY KEY,
    POrderCode nvarchar(50),
    DealDot nvarchar(50),
    BillSignMan nvarchar(50),
    SignDate datetime,
    BeSign bit,
    HdSignMan nvarchar(50),
    HdDealDot nvarchar(50),
    HdSignDate datetime,
    HdState bit,
    SendMan nvarchar(50),
    SendDot nvarchar(50),
    SendDate datetime,
    SendRemark nvarchar(500),
    BackMan nvarchar(50),
    BackDot nvarchar(50),
    BackDate datetime,
    BackState bit,
    GiveMan nvarchar(50),
    GiveDot nvarchar(50),
    GiveDate datetime,
    GiveState bit,
    GiveRemark nvarchar(500),
    receiptState int,
    iReturnNumber int,
    cReturnAsk nvarchar(200),
    mhdf decimal(18,2)
)
GO
CREATE TABLE Transfer (
    ID int IDENTITY(1,1) PRIMARY KEY,
    cPOrderCode nvarchar(50),
    dTransferDate datetime,
    cTransferCode nvarchar(50),
    mTransfer decimal(18,2),
    cTransferDot nvarchar(50),
    cTransferNumber nvarchar(50),
    bTransferReturn bit,
    cTransferSendWorker nvarchar(50),
    ctsPhone nvarchar(50),
    ctsdMan nvarchar(50),
    ctsdPhone nvarchar(50),
    ctsType int,
    ctsCheckOut bit,
    ctsRemark nvarchar(500),
    ctsDealMan nvarchar(50),
    istate int
)
GO
CREATE TABLE Transport (
    cPOrderCode nvarchar(50) PRIMARY KEY,
    cConsigneePhone nvarchar(50),
    cVenCode nvarchar(50),
    dTransportDate datetime,
    cTransportWorker nvarchar(50),
    cTransportRemark nvarchar(500),
    bTransport int,
    cTransportNumber nvarchar(50),
    bTransportReturn int,
    cTransportReturnCode nvarchar(50),
    dTransportReturnDate datetime,
    cTransportReturnWorker nvarchar(50),
    cTransportReturnRemark nvarchar(500),
    bTransportPay int,
    dTransportPayDate datetime,
    cTransportPayRemark nvarchar(500),
    mTransport decimal(18,2),
    mPaidTransport decimal(18,2),
    cTransortPayWorker nvarchar(50),
    cTransportDot nvarchar(50),
    bCollection int,
    mCollection decimal(18,2)
)
GO
CREATE PROCEDURE AddTransport @cPOrderCode nvarchar(50) = NULL, @cConsigneePhone nvarchar(50) = NULL, @cVenCode nvarchar(50) = NULL,
    @dTransportDate datetime = NULL, @cTransportWorker nvarchar(50) = NULL, @cTransportRemark nvarchar(500) = NULL,
    @bTransport int = NULL, @cTransportNumber nvarchar(50) = NULL, @bTransportReturn int = NULL,
    @cTransportReturnCode nvarchar(50) = NULL, @dTransportReturnDate datetime = NULL, @cTransportReturnWorker nvarchar(50) = NULL,
    @cTransportReturnRemark nvarchar(500) = NULL, @bTransportPay int = NULL, @dTransportPayDate datetime = NULL,
    @cTransportPayRemark nvarchar(500) = NULL, @mTransport decimal(18,2) = NULL, @cTransportDot nvarchar(50) = NULL,
    @bCollection int = NULL, @mCollection decimal(18,2) = NULL
AS
INSERT INTO Transport (cPOrderCode, cConsigneePhone, cVenCode, dTransportDate, cTransportWorker, cTransportRemark, bTransport,
    cTransportNumber, bTransportReturn, cTransportReturnCode, dTransportReturnDate, cTransportReturnWorker, cTransportReturnRemark,
    bTransportPay, dTransportPayDate, cTransportPayRemark, mTransport, cTransportDot, bCollection, mCollection)
VALUES (@cPOrderCode, @cConsigneePhone, @cVenCode, @dTransportDate, @cTransportWorker, @cTransportRemark, @bTransport,
    @cTransportNumber, @bTransportReturn, @cTransportReturnCode, @dTransportReturnDate, @cTransportReturnWorker, @cTransportReturnRemark,
    @bTransportPay, @dTransportPayDate, @cTransportPayRemark, @mTransport, @cTransportDot, @bCollection, @mCollection)
GO
CREATE PROCEDURE UpdateTransport @cPOrderCode nvarchar(50) = NULL, @cConsigneePhone nvarchar(50) = NULL, @cVenCode nvarchar(50) = NULL,
    @dTransportDate datetime = NULL, @cTransportWorker nvarchar(50) = NULL, @cTransportRemark nvarchar(500) = NULL,
    @bTransport int = NULL, @cTransportNumber nvarchar(50) = NULL, @bTransportReturn int = NULL,
    @cTransportReturnCode nvarchar(50) = NULL, @dTransportReturnDate datetime = NULL, @cTransportReturnWorker nvarchar(50) = NULL,
    @cTransportReturnRemark nvarchar(500) = NULL, @bTransportPay int = NULL, @dTransportPayDate datetime = NULL,
    @cTransportPayRemark nvarchar(500) = NULL, @mTransport decimal(18,2) = NULL, @cTransportDot nvarchar(50) = NULL,
    @bCollection int = NULL, @mCollection decimal(18,2) = NULL, @mPaidTransport decimal(18,2) = NULL,
    @cTransortPayWorker nvarchar(50) = NULL
AS
UPDATE Transport SET cConsigneePhone = @cConsigneePhone, cVenCode = @cVenCode, dTransportDate = @dTransportDate,
    cTransportWorker = @cTransportWorker, cTransportRemark = @cTransportRemark, bTransport = @bTransport,
    cTransportNumber = @cTransportNumber, bTransportReturn = @bTransportReturn, cTransportReturnCode = @cTransportReturnCode,
    dTransportReturnDate = @dTransportReturnDate, cTransportReturnWorker = @cTransportReturnWorker,
    cTransportReturnRemark = @cTransportReturnRemark, bTransportPay = @bTransportPay, dTransportPayDate = @dTransportPayDate,
    cTransportPayRemark = @cTransportPayRemark, mTransport = @mTransport, cTransportDot = @cTransportDot,
    bCollection = @bCollection, mCollection = @mCollection, mPaidTransport = @mPaidTransport,
    cTransortPayWorker = @cTransortPayWorker
WHERE cPOrderCode = @cPOrderCode
GO
CREATE TABLE TrackingRecord (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Type int,
    DealTime datetime,
    DealAction nvarchar(200),
    DealNote nvarchar(500),
    Remark nvarchar(500),
    WaybillNO nvarchar(50),
    Iindex int
)
GO
CREATE TABLE WayBillLog (
    ID int IDENTITY(1,1) PRIMARY KEY,
    cPOrderCode nvarchar(50),
    DealDot nvarchar(50),
    LogType int,
    ChangeNote nvarchar(500),
    ChangeBefore nvarchar(4000),
    ChangeAfter nvarchar(4000),
    DealMan nvarchar(50),
    DealDate datetime,
    Remark nvarchar(500),
    CheckState bit,
    action nvarchar(50)
)
GO
CREATE TABLE HomeDeli (
    ID int IDENTITY(1,1) PRIMARY KEY,
    CstartBacth nvarchar(50),
    License nvarchar(50),
    DeliveryDot int,
    yds int,
    hwjs int,
    shfhj decimal(18,2),
    shlwf decimal(18,2),
    DealMan nvarchar(50),
    DealDate datetime,
    Remark nvarchar(500),
    Driver nvarchar(50)
)
GO
CREATE TABLE HomeDelivery (
    cHomeDelCode nvarchar(50) PRIMARY KEY,
    cDeliverMen nvarchar(50),
    cDeliverPhone nvarchar(50),
    cDeliverAddress nvarchar(200),
    cProName nvarchar(100),
    dEstiWeight decimal(18,2),
    dContactDate datetime,
    cRemark1 nvarchar(500),
    cRemark2 nvarchar(500),
    cRemark3 nvarchar(500),
    bUsed int DEFAULT 0
)
GO
CREATE PROCEDURE AddHomeDelivery @cHomeDelCode nvarchar(50) = NULL, @cDeliverMen nvarchar(50) = NULL,
    @cDeliverPhone nvarchar(50) = NULL, @cDeliverAddress nvarchar(200) = NULL, @cProName nvarchar(100) = NULL,
    @dEstiWeight decimal(18,2) = NULL, @dContactDate datetime = NULL, @cRemark1 nvarchar(500) = NULL,
    @cRemark2 nvarchar(500) = NULL, @cRemark3 nvarchar(500) = NULL
AS
INSERT INTO HomeDelivery (cHomeDelCode, cDeliverMen, cDeliverPhone, cDeliverAddress, cProName, dEstiWeight, dContactDate,
    cRemark1, cRemark2, cRemark3)
VALUES (@cHomeDelCode, @cDeliverMen, @cDeliverPhone, @cDeliverAddress, @cProName, @dEstiWeight, @dContactDate,
    @cRemark1, @cRemark2, @cRemark3)
GO
CREATE PROCEDURE UpdateHomeDelivery @cHomeDelCode nvarchar(50) = NULL, @cDeliverMen nvarchar(50) = NULL,
    @cDeliverPhone nvarchar(50) = NULL, @cDeliverAddress nvarchar(200) = NULL, @cProName nvarchar(100) = NULL,
    @dEstiWeight decimal(18,2) = NULL, @dContactDate datetime = NULL, @cRemark1 nvarchar(500) = NULL,
    @cRemark2 nvarchar(500) = NULL, @cRemark3 nvarchar(500) = NULL
AS
UPDATE HomeDelivery SET cDeliverMen = @cDeliverMen, cDeliverPhone = @cDeliverPhone, cDeliverAddress = @cDeliverAddress,
    cProName = @cProName, dEstiWeight = @dEstiWeight, dContactDate = @dContactDate, cRemark1 = @cRemark1,
    cRemark2 = @cRemark2, cRemark3 = @cRemark3
WHERE cHomeDelCode = @cHomeDelCode
GO
CREATE TABLE GoodsPay (
    ID int IDENTITY(1,1) PRIMARY KEY,
    cPOrderCode nvarchar(50),
    RecoverMan nvarchar(50),
    RecoverDate datetime,
    RecoverSaleman nvarchar(50),
    PayTypeR int,
    PayNOR nvarchar(50),
    PayBankR int,
    PayNoteR nvarchar(500),
    GiveMan nvarchar(50),
    GiveDate datetime,
    GiveSaleman nvarchar(50),
    PayTypeG int,
    PayNOG nvarchar(50),
    PayBankG int,
    PayNoteG nvarchar(500),
    Remark1 nvarchar(500),
    Remark2 nvarchar(500)
)
GO
CREATE TABLE Peers (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Name nvarchar(100),
    WeightUnit decimal(18,2),
    VolumeUnit decimal(18,2),
    NumberUnit decimal(18,2),
    BelongDot nvarchar(50),
    LocalMan nvarchar(50),
    LocalPhone nvarchar(50),
    ArriveMan nvarchar(50),
    ArrivePhone nvarchar(50),
    LocalAddress nvarchar(200),
    ArriveAddress nvarchar(200),
    DeliveryRatio decimal(18,2),
    FreightRatio decimal(18,2),
    Remark1 nvarchar(500),
    Remark2 nvarchar(500)
)
GO
CREATE TABLE Dots (
    transSection nvarchar(50),
    id nvarchar(50),
    name nvarchar(100)
)
GO
CREATE PROCEDURE AddDots @transSection nvarchar(50) = NULL, @id nvarchar(50) = NULL, @name nvarchar(100) = NULL
AS
INSERT INTO Dots (transSection, id, name) VALUES (@transSection, @id, @name)
GO
CREATE PROCEDURE UpdateDots @transSection nvarchar(50) = NULL, @id nvarchar(50) = NULL, @name nvarchar(100) = NULL
AS
UPDATE Dots SET name = @name WHERE transSection = @transSection AND id = @id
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

-- ===== E. Report settings, tax and payroll =====
CREATE TABLE CarryoverCatalog (
    ctran_id nvarchar(50) PRIMARY KEY,
    ctext nvarchar(200),
    csign nvarchar(50),
    exeIYPeriod nvarchar(50)
)
GO
CREATE PROCEDURE AddCarryoverCatalog @ctran_id nvarchar(50) = NULL, @ctext nvarchar(200) = NULL, @csign nvarchar(50) = NULL,
    @exeIYPeriod nvarchar(50) = NULL
AS
INSERT INTO CarryoverCatalog (ctran_id, ctext, csign, exeIYPeriod) VALUES (@ctran_id, @ctext, @csign, @exeIYPeriod)
GO
CREATE PROCEDURE UpdateCarryoverCatalog @ctran_id nvarchar(50) = NULL, @ctext nvarchar(200) = NULL, @csign nvarchar(50) = NULL,
    @exeIYPeriod nvarchar(50) = NULL
AS
UPDATE CarryoverCatalog SET ctext = @ctext, csign = @csign, exeIYPeriod = @exeIYPeriod WHERE ctran_id = @ctran_id
GO
CREATE TABLE TaxStartPo (
    mm decimal(18,2),
    dDate datetime
)
GO
CREATE PROCEDURE AddTaxStartPo @mm decimal(18,2) = NULL, @dDate datetime = NULL
AS
INSERT INTO TaxStartPo (mm, dDate) VALUES (@mm, @dDate)
GO
CREATE PROCEDURE UpdateTaxStartPo @mm decimal(18,2) = NULL, @dDate datetime = NULL
AS
UPDATE TaxStartPo SET dDate = @dDate WHERE mm = @mm
GO
CREATE TABLE TaxationSetting (
    cTaxCode nvarchar(50) PRIMARY KEY,
    cTaxName nvarchar(100),
    iPercent int
)
GO
CREATE PROCEDURE AddTaxationSetting @cTaxCode nvarchar(50) = NULL, @cTaxName nvarchar(100) = NULL, @iPercent int = NULL
AS
INSERT INTO TaxationSetting (cTaxCode, cTaxName, iPercent) VALUES (@cTaxCode, @cTaxName, @iPercent)
GO
CREATE PROCEDURE UpdateTaxationSetting @cTaxCode nvarchar(50) = NULL, @cTaxName nvarchar(100) = NULL, @iPercent int = NULL
AS
UPDATE TaxationSetting SET cTaxName = @cTaxName, iPercent = @iPercent WHERE cTaxCode = @cTaxCode
GO
CREATE TABLE BillDownCode (
    cBillDownCode nvarchar(50) PRIMARY KEY,
    rType int,
    cCodeName nvarchar(100),
    ccode nvarchar(50),
    igrade int
)
GO
CREATE PROCEDURE AddBillDownCode @cBillDownCode nvarchar(50) = NULL, @rType int = NULL, @cCodeName nvarchar(100) = NULL,
    @ccode nvarchar(50) = NULL, @igrade int = NULL
AS
INSERT INTO BillDownCode (cBillDownCode, rType, cCodeName, ccode, igrade) VALUES (@cBillDownCode, @rType, @cCodeName, @ccode, @igrade)
GO
CREATE PROCEDURE UpdateBillDownCode @cBillDownCode nvarchar(50) = NULL, @rType int = NULL, @cCodeName nvarchar(100) = NULL,
    @ccode nvarchar(50) = NULL, @igrade int = NULL
AS
UPDATE BillDownCode SET rType = @rType, cCodeName = @cCodeName, ccode = @ccode, igrade = @igrade WHERE cBillDownCode = @cBillDownCode
GO
CREATE TABLE BillProfitFill (
    iYPeriod nvarchar(50),
    rType int,
    md decimal(18,2),
    mc decimal(18,2)
)
GO
CREATE PROCEDURE AddBillProfitFill @iYPeriod nvarchar(50) = NULL, @rType int = NULL, @md decimal(18,2) = NULL, @mc decimal(18,2) = NULL
AS
INSERT INTO BillProfitFill (iYPeriod, rType, md, mc) VALUES (@iYPeriod, @rType, @md, @mc)
GO
CREATE PROCEDURE UpdateBillProfitFill @iYPeriod nvarchar(50) = NULL, @rType int = NULL, @md decimal(18,2) = NULL, @mc decimal(18,2) = NULL
AS
UPDATE BillProfitFill SET rType = @rType, md = @md, mc = @mc WHERE iYPeriod = @iYPeriod
GO
CREATE TABLE Bill_BalanceSheet (
    iseq int IDENTITY(1,1) PRIMARY KEY,
    assets nvarchar(100),
    mAssYearBegin decimal(18,2),
    mAssFinal decimal(18,2),
    liabilities nvarchar(100),
    mLiaYearBegin decimal(18,2),
    mLiaFinal decimal(18,2),
    iyperiod nvarchar(50)
)
GO
CREATE PROCEDURE AddBill_BalanceSheet @assets nvarchar(100) = NULL, @mAssYearBegin decimal(18,2) = NULL, @mAssFinal decimal(18,2) = NULL,
    @liabilities nvarchar(100) = NULL, @mLiaYearBegin decimal(18,2) = NULL, @mLiaFinal decimal(18,2) = NULL
AS
INSERT INTO Bill_BalanceSheet (assets, mAssYearBegin, mAssFinal, liabilities, mLiaYearBegin, mLiaFinal)
VALUES (@assets, @mAssYearBegin, @mAssFinal, @liabilities, @mLiaYearBegin, @mLiaFinal)
GO
CREATE PROCEDURE UpdateBill_BalanceSheet @assets nvarchar(100) = NULL, @mAssYearBegin decimal(18,2) = NULL, @mAssFinal decimal(18,2) = NULL,
    @liabilities nvarchar(100) = NULL, @mLiaYearBegin decimal(18,2) = NULL, @mLiaFinal decimal(18,2) = NULL
AS
UPDATE Bill_BalanceSheet SET mAssYearBegin = @mAssYearBegin, mAssFinal = @mAssFinal, liabilities = @liabilities,
    mLiaYearBegin = @mLiaYearBegin, mLiaFinal = @mLiaFinal
WHERE assets = @assets
GO
CREATE TABLE ProfitLossProfit (
    dsign nvarchar(50) PRIMARY KEY,
    ccode nvarchar(50),
    updateDate nvarchar(50),
    exeIYPeriod nvarchar(50)
)
GO
CREATE PROCEDURE AddProfitLossProfit @dsign nvarchar(50) = NULL, @ccode nvarchar(50) = NULL, @updateDate nvarchar(50) = NULL,
    @exeIYPeriod nvarchar(50) = NULL
AS
INSERT INTO ProfitLossProfit (dsign, ccode, updateDate, exeIYPeriod) VALUES (@dsign, @ccode, @updateDate, @exeIYPeriod)
GO
CREATE PROCEDURE UpdateProfitLossProfit @dsign nvarchar(50) = NULL, @ccode nvarchar(50) = NULL, @updateDate nvarchar(50) = NULL,
    @exeIYPeriod nvarchar(50) = NULL
AS
UPDATE ProfitLossProfit SET ccode = @ccode, updateDate = @updateDate, exeIYPeriod = @exeIYPeriod WHERE dsign = @dsign
GO
CREATE TABLE MoneyFormula (
    formula nvarchar(200) PRIMARY KEY,
    formulaName nvarchar(100),
    parameter1 nvarchar(100),
    parameter2 nvarchar(100),
    parameter3 nvarchar(100),
    parameter4 nvarchar(100)
)
GO
CREATE PROCEDURE AddMoneyFormula @formula nvarchar(200) = NULL, @formulaName nvarchar(100) = NULL, @parameter1 nvarchar(100) = NULL,
    @parameter2 nvarchar(100) = NULL, @parameter3 nvarchar(100) = NULL, @parameter4 nvarchar(100) = NULL
AS
INSERT INTO MoneyFormula (formula, formulaName, parameter1, parameter2, parameter3, parameter4)
VALUES (@formula, @formulaName, @parameter1, @parameter2, @parameter3, @parameter4)
GO
CREATE PROCEDURE UpdateMoneyFormula @formula nvarchar(200) = NULL, @formulaName nvarchar(100) = NULL, @parameter1 nvarchar(100) = NULL,
    @parameter2 nvarchar(100) = NULL, @parameter3 nvarchar(100) = NULL, @parameter4 nvarchar(100) = NULL
AS
UPDATE MoneyFormula SET formulaName = @formulaName, parameter1 = @parameter1, parameter2 = @parameter2, parameter3 = @parameter3,
    parameter4 = @parameter4
WHERE formula = @formula
GO
CREATE TABLE CostAddReduce (
    rCostType int PRIMARY KEY,
    mUnitPrice decimal(18,2),
    cUnit nvarchar(50)
)
GO
CREATE PROCEDURE AddCostAddReduce @rCostType int = NULL, @mUnitPrice decimal(18,2) = NULL, @cUnit nvarchar(50) = NULL
AS
INSERT INTO CostAddReduce (rCostType, mUnitPrice, cUnit) VALUES (@rCostType, @mUnitPrice, @cUnit)
GO
CREATE PROCEDURE UpdateCostAddReduce @rCostType int = NULL, @mUnitPrice decimal(18,2) = NULL, @cUnit nvarchar(50) = NULL
AS
UPDATE CostAddReduce SET mUnitPrice = @mUnitPrice, cUnit = @cUnit WHERE rCostType = @rCostType
GO
CREATE TABLE SystemStart (
    dStartDate datetime
)
GO
CREATE PROCEDURE AddSystemStart @dStartDate datetime = NULL
AS
INSERT INTO SystemStart (dStartDate) VALUES (@dStartDate)
GO
CREATE PROCEDURE UpdateSystemStart @dStartDate datetime = NULL
AS
UPDATE SystemStart SET dStartDate = @dStartDate
GO
CREATE TABLE MultiColumnList (
    cMultiCoCode nvarchar(50) PRIMARY KEY,
    cMultiName nvarchar(100),
    ccode nvarchar(50),
    cRemark nvarchar(200)
)
GO
CREATE PROCEDURE AddMultiColumnList @cMultiCoCode nvarchar(50) = NULL, @cMultiName nvarchar(100) = NULL, @ccode nvarchar(50) = NULL,
    @cRemark nvarchar(200) = NULL
AS
INSERT INTO MultiColumnList (cMultiCoCode, cMultiName, ccode, cRemark) VALUES (@cMultiCoCode, @cMultiName, @ccode, @cRemark)
GO
CREATE PROCEDURE UpdateMultiColumnList @cMultiCoCode nvarchar(50) = NULL, @cMultiName nvarchar(100) = NULL, @ccode nvarchar(50) = NULL,
    @cRemark nvarchar(200) = NULL
AS
UPDATE MultiColumnList SET cMultiName = @cMultiName, ccode = @ccode, cRemark = @cRemark WHERE cMultiCoCode = @cMultiCoCode
GO
CREATE TABLE MultiColumnDetail (
    cMuDeCode nvarchar(50) PRIMARY KEY,
    cMultiCoCode nvarchar(50),
    cDirection nvarchar(50),
    ccode nvarchar(50),
    coutput nvarchar(50)
)
GO
CREATE PROCEDURE AddMultiColumnDetail @cMuDeCode nvarchar(50) = NULL, @cMultiCoCode nvarchar(50) = NULL, @cDirection nvarchar(50) = NULL,
    @ccode nvarchar(50) = NULL, @coutput nvarchar(50) = NULL
AS
INSERT INTO MultiColumnDetail (cMuDeCode, cMultiCoCode, cDirection, ccode, coutput) VALUES (@cMuDeCode, @cMultiCoCode, @cDirection, @ccode, @coutput)
GO
CREATE PROCEDURE UpdateMultiColumnDetail @cMuDeCode nvarchar(50) = NULL, @cMultiCoCode nvarchar(50) = NULL, @cDirection nvarchar(50) = NULL,
    @ccode nvarchar(50) = NULL, @coutput nvarchar(50) = NULL
AS
UPDATE MultiColumnDetail SET cMultiCoCode = @cMultiCoCode, cDirection = @cDirection, ccode = @ccode, coutput = @coutput WHERE cMuDeCode = @cMuDeCode
GO
CREATE TABLE PersonTax (
    igrad int PRIMARY KEY,
    iIncTaxBegin int,
    iIncTaxEnd int,
    iNotIncTaxBegin int,
    iNotIncTaxEnd int,
    itax int,
    iDeduction int
)
GO
CREATE PROCEDURE AddPersonTax @igrad int = NULL, @iIncTaxBegin int = NULL, @iIncTaxEnd int = NULL, @iNotIncTaxBegin int = NULL,
    @iNotIncTaxEnd int = NULL, @itax int = NULL, @iDeduction int = NULL
AS
INSERT INTO PersonTax (igrad, iIncTaxBegin, iIncTaxEnd, iNotIncTaxBegin, iNotIncTaxEnd, itax, iDeduction)
VALUES (@igrad, @iIncTaxBegin, @iIncTaxEnd, @iNotIncTaxBegin, @iNotIncTaxEnd, @itax, @iDeduction)
GO
CREATE PROCEDURE UpdatePersonTax @igrad int = NULL, @iIncTaxBegin int = NULL, @iIncTaxEnd int = NULL, @iNotIncTaxBegin int = NULL,
    @iNotIncTaxEnd int = NULL, @itax int = NULL, @iDeduction int = NULL
AS
UPDATE PersonTax SET iIncTaxBegin = @iIncTaxBegin, iIncTaxEnd = @iIncTaxEnd, iNotIncTaxBegin = @iNotIncTaxBegin,
    iNotIncTaxEnd = @iNotIncTaxEnd, itax = @itax, iDeduction = @iDeduction
WHERE igrad = @igrad
GO
CREATE TABLE FiveRisk (
    cFiveRiCode nvarchar(50) PRIMARY KEY,
    cType nvarchar(100),
    cType_engel nvarchar(100),
    rProOrMone int,
    mPsn decimal(18,2),
    mCmp decimal(18,2)
)
GO
CREATE PROCEDURE AddFiveRisk @cFiveRiCode nvarchar(50) = NULL, @cType nvarchar(100) = NULL, @cType_engel nvarchar(100) = NULL,
    @rProOrMone int = NULL, @mPsn decimal(18,2) = NULL, @mCmp decimal(18,2) = NULL
AS
INSERT INTO FiveRisk (cFiveRiCode, cType, cType_engel, rProOrMone, mPsn, mCmp) VALUES (@cFiveRiCode, @cType, @cType_engel, @rProOrMone, @mPsn, @mCmp)
GO
CREATE PROCEDURE UpdateFiveRisk @cFiveRiCode nvarchar(50) = NULL, @cType nvarchar(100) = NULL, @cType_engel nvarchar(100) = NULL,
    @rProOrMone int = NULL, @mPsn decimal(18,2) = NULL, @mCmp decimal(18,2) = NULL
AS
UPDATE FiveRisk SET cType = @cType, cType_engel = @cType_engel, rProOrMone = @rProOrMone, mPsn = @mPsn, mCmp = @mCmp
WHERE cFiveRiCode = @cFiveRiCode
GO
CREATE TABLE FiveRiskBase (
    bBasic int,
    bFull int
)
GO
CREATE PROCEDURE AddFiveRiskBase @bBasic int = NULL, @bFull int = NULL
AS
INSERT INTO FiveRiskBase (bBasic, bFull) VALUES (@bBasic, @bFull)
GO
CREATE PROCEDURE UpdateFiveRiskBase @bBasic int = NULL, @bFull int = NULL
AS
UPDATE FiveRiskBase SET bFull = @bFull WHERE bBasic = @bBasic
GO
CREATE TABLE WageGrant (
    iYPeriod nvarchar(50) PRIMARY KEY,
    bAccrued int,
    bGrant int
)
GO
CREATE PROCEDURE AddWageGrant @iYPeriod nvarchar(50) = NULL, @bAccrued int = NULL, @bGrant int = NULL
AS
INSERT INTO WageGrant (iYPeriod, bAccrued, bGrant) VALUES (@iYPeriod, @bAccrued, @bGrant)
GO
CREATE PROCEDURE UpdateWageGrant @iYPeriod nvarchar(50) = NULL, @bAccrued int = NULL, @bGrant int = NULL
AS
UPDATE WageGrant SET bAccrued = @bAccrued, bGrant = @bGrant WHERE iYPeriod = @iYPeriod
GO
CREATE TABLE WageReady (
    cYPeriod nvarchar(50),
    rPsnType int,
    mBase decimal(18,2),
    mOverTime decimal(18,2),
    mExpense decimal(18,2),
    bProvision int,
    bPay int,
    mPsnBurden decimal(18,2),
    mNursing decimal(18,2),
    mIndivInTax decimal(18,2),
    mUnemployed decimal(18,2),
    mHealth decimal(18,2),
    mWork decimal(18,2),
    mBirth decimal(18,2),
    mHousing decimal(18,2)
)
GO
CREATE PROCEDURE AddWageReady @cYPeriod nvarchar(50) = NULL, @rPsnType int = NULL, @mBase decimal(18,2) = NULL, @mOverTime decimal(18,2) = NULL,
    @mExpense decimal(18,2) = NULL, @bProvision int = NULL, @bPay int = NULL, @mPsnBurden decimal(18,2) = NULL, @mNursing decimal(18,2) = NULL,
    @mIndivInTax decimal(18,2) = NULL, @mUnemployed decimal(18,2) = NULL, @mHealth decimal(18,2) = NULL, @mWork decimal(18,2) = NULL,
    @mBirth decimal(18,2) = NULL, @mHousing decimal(18,2) = NULL
AS
INSERT INTO WageReady (cYPeriod, rPsnType, mBase, mOverTime, mExpense, bProvision, bPay, mPsnBurden, mNursing, mIndivInTax,
    mUnemployed, mHealth, mWork, mBirth, mHousing)
VALUES (@cYPeriod, @rPsnType, @mBase, @mOverTime, @mExpense, @bProvision, @bPay, @mPsnBurden, @mNursing, @mIndivInTax,
    @mUnemployed, @mHealth, @mWork, @mBirth, @mHousing)
GO
CREATE PROCEDURE UpdateWageReady @cYPeriod nvarchar(50) = NULL, @rPsnType int = NULL, @mBase decimal(18,2) = NULL, @mOverTime decimal(18,2) = NULL,
    @mExpense decimal(18,2) = NULL, @bProvision int = NULL, @bPay int = NULL, @mPsnBurden decimal(18,2) = NULL, @mNursing decimal(18,2) = NULL,
    @mIndivInTax decimal(18,2) = NULL, @mUnemployed decimal(18,2) = NULL, @mHealth decimal(18,2) = NULL, @mWork decimal(18,2) = NULL,
    @mBirth decimal(18,2) = NULL, @mHousing decimal(18,2) = NULL
AS
UPDATE WageReady SET rPsnType = @rPsnType, mBase = @mBase, mOverTime = @mOverTime, mExpense = @mExpense, bProvision = @bProvision,
    bPay = @bPay, mPsnBurden = @mPsnBurden, mNursing = @mNursing, mIndivInTax = @mIndivInTax, mUnemployed = @mUnemployed,
    mHealth = @mHealth, mWork = @mWork, mBirth = @mBirth, mHousing = @mHousing
WHERE cYPeriod = @cYPeriod
GO
CREATE TABLE WaitPay (
    cPOrderCode nvarchar(50) PRIMARY KEY,
    cConsigneePhone nvarchar(50),
    dDate datetime,
    cWorker nvarchar(50),
    cRemark nvarchar(200),
    bWaitPay int
)
GO
CREATE PROCEDURE AddWaitPay @cPOrderCode nvarchar(50) = NULL, @cConsigneePhone nvarchar(50) = NULL, @dDate datetime = NULL,
    @cWorker nvarchar(50) = NULL, @cRemark nvarchar(200) = NULL, @bWaitPay int = NULL
AS
INSERT INTO WaitPay (cPOrderCode, cConsigneePhone, dDate, cWorker, cRemark, bWaitPay)
VALUES (@cPOrderCode, @cConsigneePhone, @dDate, @cWorker, @cRemark, @bWaitPay)
GO
CREATE PROCEDURE UpdateWaitPay @cPOrderCode nvarchar(50) = NULL, @cConsigneePhone nvarchar(50) = NULL, @dDate datetime = NULL,
    @cWorker nvarchar(50) = NULL, @cRemark nvarchar(200) = NULL, @bWaitPay int = NULL
AS
UPDATE WaitPay SET cConsigneePhone = @cConsigneePhone, dDate = @dDate, cWorker = @cWorker, cRemark = @cRemark, bWaitPay = @bWaitPay
WHERE cPOrderCode = @cPOrderCode
GO
CREATE TABLE WorkRecords (
    cPOrderCode nvarchar(50),
    cdot nvarchar(50),
    dRunDate datetime,
    cId nvarchar(50),
    clicense nvarchar(50)
)
GO
CREATE PROCEDURE AddWorkRecords @cPOrderCode nvarchar(50) = NULL, @cdot nvarchar(50) = NULL, @dRunDate datetime = NULL, @cId nvarchar(50) = NULL,
    @clicense nvarchar(50) = NULL
AS
INSERT INTO WorkRecords (cPOrderCode, cdot, dRunDate, cId, clicense) VALUES (@cPOrderCode, @cdot, @dRunDate, @cId, @clicense)
GO
CREATE PROCEDURE UpdateWorkRecords @cPOrderCode nvarchar(50) = NULL, @cdot nvarchar(50) = NULL, @dRunDate datetime = NULL, @cId nvarchar(50) = NULL,
    @clicense nvarchar(50) = NULL
AS
UPDATE WorkRecords SET cdot = @cdot, dRunDate = @dRunDate, cId = @cId, clicense = @clicense WHERE cPOrderCode = @cPOrderCode
GO
CREATE TABLE CostSA (
    chCode nvarchar(50) PRIMARY KEY,
    cSACode nvarchar(50),
    csign nvarchar(50),
    cdigest nvarchar(200),
    cVouch nvarchar(50),
    cSACcode nvarchar(50),
    cSAAux nvarchar(100),
    mAll decimal(18,2),
    iNum int,
    mm decimal(18,2),
    cBill nvarchar(50),
    cInCcode nvarchar(50),
    cInAux nvarchar(100),
    iHadNum int,
    bEnd int,
    rType int,
    cSADirection nvarchar(50),
    mIn decimal(18,2)
)
GO
CREATE PROCEDURE AddCostSA @cSACode nvarchar(50) = NULL, @csign nvarchar(50) = NULL, @cdigest nvarchar(200) = NULL, @cVouch nvarchar(50) = NULL,
    @cSACcode nvarchar(50) = NULL, @cSAAux nvarchar(100) = NULL, @mAll decimal(18,2) = NULL, @iNum int = NULL, @mm decimal(18,2) = NULL,
    @cBill nvarchar(50) = NULL, @cInCcode nvarchar(50) = NULL, @cInAux nvarchar(100) = NULL, @iHadNum int = NULL, @bEnd int = NULL,
    @rType int = NULL, @cSADirection nvarchar(50) = NULL, @chCode nvarchar(50) = NULL, @mIn decimal(18,2) = NULL
AS
INSERT INTO CostSA (chCode, cSACode, csign, cdigest, cVouch, cSACcode, cSAAux, mAll, iNum, mm, cBill, cInCcode, cInAux, iHadNum, bEnd,
    rType, cSADirection, mIn)
VALUES (@chCode, @cSACode, @csign, @cdigest, @cVouch, @cSACcode, @cSAAux, @mAll, @iNum, @mm, @cBill, @cInCcode, @cInAux, @iHadNum, @bEnd,
    @rType, @cSADirection, @mIn)
GO
CREATE PROCEDURE UpdateCostSA @cSACode nvarchar(50) = NULL, @csign nvarchar(50) = NULL, @cdigest nvarchar(200) = NULL, @cVouch nvarchar(50) = NULL,
    @cSACcode nvarchar(50) = NULL, @cSAAux nvarchar(100) = NULL, @mAll decimal(18,2) = NULL, @iNum int = NULL, @mm decimal(18,2) = NULL,
    @cBill nvarchar(50) = NULL, @cInCcode nvarchar(50) = NULL, @cInAux nvarchar(100) = NULL, @iHadNum int = NULL, @bEnd int = NULL,
    @rType int = NULL, @cSADirection nvarchar(50) = NULL, @chCode nvarchar(50) = NULL, @mIn decimal(18,2) = NULL
AS
UPDATE CostSA SET cSACode = @cSACode, csign = @csign, cdigest = @cdigest, cVouch = @cVouch, cSACcode = @cSACcode, cSAAux = @cSAAux,
    mAll = @mAll, iNum = @iNum, mm = @mm, cBill = @cBill, cInCcode = @cInCcode, cInAux = @cInAux, iHadNum = @iHadNum, bEnd = @bEnd,
    rType = @rType, cSADirection = @cSADirection, mIn = @mIn
WHERE chCode = @chCode
GO
CREATE TABLE Wage (
    cWageCode nvarchar(50) PRIMARY KEY,
    cPsnCode nvarchar(50),
    cPsnName nvarchar(50),
    mBasePay decimal(18,2),
    mSubsidy decimal(18,2),
    mBonus decimal(18,2),
    mReimbursement decimal(18,2),
    mFine decimal(18,2),
    mOvertime decimal(18,2),
    mLeave decimal(18,2),
    mOhersAdd decimal(18,2),
    mOhersReduce decimal(18,2),
    mCompreInsur decimal(18,2),
    mPsnBurden decimal(18,2),
    mCmpBurden decimal(18,2),
    mTaxReturns decimal(18,2),
    mObjectAmount decimal(18,2),
    mIndivInTax decimal(18,2),
    mAfterTax decimal(18,2),
    rWageType int,
    iperiod int,
    iYPeriod nvarchar(50),
    cDeptCode nvarchar(50),
    bGrant int
)
GO
CREATE PROCEDURE AddWage @cWageCode nvarchar(50) = NULL, @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL,
    @mBasePay decimal(18,2) = 0, @mSubsidy decimal(18,2) = NULL, @mBonus decimal(18,2) = NULL, @mReimbursement decimal(18,2) = NULL,
    @mFine decimal(18,2) = NULL, @mOvertime decimal(18,2) = NULL, @mLeave decimal(18,2) = NULL, @mOhersAdd decimal(18,2) = NULL,
    @mOhersReduce decimal(18,2) = NULL, @mCompreInsur decimal(18,2) = NULL, @mPsnBurden decimal(18,2) = NULL, @mCmpBurden decimal(18,2) = NULL,
    @mTaxReturns decimal(18,2) = NULL, @mObjectAmount decimal(18,2) = NULL, @mIndivInTax decimal(18,2) = NULL, @mAfterTax decimal(18,2) = NULL,
    @rWageType int = NULL, @iperiod int = NULL, @iYPeriod nvarchar(50) = NULL, @cDeptCode nvarchar(50) = NULL, @bGrant int = NULL
AS
INSERT INTO Wage (cWageCode, cPsnCode, cPsnName, mBasePay, mSubsidy, mBonus, mReimbursement, mFine, mOvertime, mLeave, mOhersAdd,
    mOhersReduce, mCompreInsur, mPsnBurden, mCmpBurden, mTaxReturns, mObjectAmount, mIndivInTax, mAfterTax, rWageType, iperiod,
    iYPeriod, cDeptCode, bGrant)
VALUES (@cWageCode, @cPsnCode, @cPsnName, @mBasePay, @mSubsidy, @mBonus, @mReimbursement, @mFine, @mOvertime, @mLeave, @mOhersAdd,
    @mOhersReduce, @mCompreInsur, @mPsnBurden, @mCmpBurden, @mTaxReturns, @mObjectAmount, @mIndivInTax, @mAfterTax, @rWageType, @iperiod,
    @iYPeriod, @cDeptCode, @bGrant)
GO
CREATE PROCEDURE UpdateWage @cWageCode nvarchar(50) = NULL, @cPsnCode nvarchar(50) = NULL, @cPsnName nvarchar(50) = NULL,
    @mBasePay decimal(18,2) = 0, @mSubsidy decimal(18,2) = NULL, @mBonus decimal(18,2) = NULL, @mReimbursement decimal(18,2) = NULL,
    @mFine decimal(18,2) = NULL, @mOvertime decimal(18,2) = NULL, @mLeave decimal(18,2) = NULL, @mOhersAdd decimal(18,2) = NULL,
    @mOhersReduce decimal(18,2) = NULL, @mCompreInsur decimal(18,2) = NULL, @mPsnBurden decimal(18,2) = NULL, @mCmpBurden decimal(18,2) = NULL,
    @mTaxReturns decimal(18,2) = NULL, @mObjectAmount decimal(18,2) = NULL, @mIndivInTax decimal(18,2) = NULL, @mAfterTax decimal(18,2) = NULL,
    @rWageType int = NULL, @iYPeriod nvarchar(50) = NULL
AS
UPDATE Wage SET cPsnCode = @cPsnCode, cPsnName = @cPsnName, mBasePay = @mBasePay, mSubsidy = @mSubsidy, mBonus = @mBonus,
    mReimbursement = @mReimbursement, mFine = @mFine, mOvertime = @mOvertime, mLeave = @mLeave, mOhersAdd = @mOhersAdd,
    mOhersReduce = @mOhersReduce, mCompreInsur = @mCompreInsur, mPsnBurden = @mPsnBurden, mCmpBurden = @mCmpBurden,
    mTaxReturns = @mTaxReturns, mObjectAmount = @mObjectAmount, mIndivInTax = @mIndivInTax, mAfterTax = @mAfterTax,
    rWageType = @rWageType, iYPeriod = @iYPeriod
WHERE cWageCode = @cWageCode
GO

-- ===== F. People, users and settings =====
CREATE TABLE Person (
    cPsn_Num nvarchar(50) PRIMARY KEY,
    cPsn_Name nvarchar(50),
    cDept_num nvarchar(50),
    rSex nvarchar(20),
    dBirthDate datetime,
    rIDType nvarchar(20),
    vIDNo nvarchar(50),
    dEnterDate datetime,
    cPsn_NameEN nvarchar(100),
    rEmployState nvarchar(20),
    cJobCode nvarchar(50),
    cPsnBankCode nvarchar(50),
    cPsnAccount nvarchar(50),
    cPsnMobilePhone nvarchar(50),
    cPsnEmail nvarchar(100),
    cAccumulationFund nvarchar(50),
    cSchool nvarchar(100),
    cProfessional nvarchar(100),
    cWage decimal(18,2),
    remark1 nvarchar(200),
    remark2 nvarchar(200),
    remark3 nvarchar(200),
    cPsnPostAddr nvarchar(200),
    beSystemUser bit,
    psd nvarchar(100)
)
GO
CREATE PROCEDURE AddPerson @cPsn_Num nvarchar(50) = NULL, @cPsn_Name nvarchar(50) = NULL,
    @cDept_num nvarchar(50) = NULL, @rSex nvarchar(20) = NULL, @dBirthDate datetime = NULL,
    @rIDType nvarchar(20) = NULL, @vIDNo nvarchar(50) = NULL, @dEnterDate datetime = NULL,
    @cPsn_NameEN nvarchar(100) = NULL, @rEmployState nvarchar(20) = NULL, @cJobCode nvarchar(50) = NULL,
    @cPsnBankCode nvarchar(50) = NULL, @cPsnAccount nvarchar(50) = NULL, @cPsnMobilePhone nvarchar(50) = NULL,
    @cPsnEmail nvarchar(100) = NULL, @cAccumulationFund nvarchar(50) = NULL, @cSchool nvarchar(100) = NULL,
    @cProfessional nvarchar(100) = NULL, @cWage decimal(18,2) = NULL, @remark1 nvarchar(200) = NULL,
    @remark2 nvarchar(200) = NULL, @remark3 nvarchar(200) = NULL, @cPsnPostAddr nvarchar(200) = NULL,
    @beSystemUser bit = NULL, @psd nvarchar(100) = NULL
AS
INSERT INTO Person (cPsn_Num, cPsn_Name, cDept_num, rSex, dBirthDate, rIDType, vIDNo, dEnterDate, cPsn_NameEN,
    rEmployState, cJobCode, cPsnBankCode, cPsnAccount, cPsnMobilePhone, cPsnEmail, cAccumulationFund, cSchool,
    cProfessional, cWage, remark1, remark2, remark3, cPsnPostAddr, beSystemUser, psd)
VALUES (@cPsn_Num, @cPsn_Name, @cDept_num, @rSex, @dBirthDate, @rIDType, @vIDNo, @dEnterDate, @cPsn_NameEN,
    @rEmployState, @cJobCode, @cPsnBankCode, @cPsnAccount, @cPsnMobilePhone, @cPsnEmail, @cAccumulationFund, @cSchool,
    @cProfessional, @cWage, @remark1, @remark2, @remark3, @cPsnPostAddr, @beSystemUser, @psd)
GO
CREATE PROCEDURE UpdatePerson @cPsn_Num nvarchar(50) = NULL, @cPsn_Name nvarchar(50) = NULL,
    @cDept_num nvarchar(50) = NULL, @rSex nvarchar(20) = NULL, @dBirthDate datetime = NULL,
    @vIDNo nvarchar(50) = NULL, @dEnterDate datetime = NULL, @cPsn_NameEN nvarchar(100) = NULL,
    @rEmployState nvarchar(20) = NULL, @cJobCode nvarchar(50) = NULL, @cPsnBankCode nvarchar(50) = NULL,
    @cPsnAccount nvarchar(50) = NULL, @cPsnMobilePhone nvarchar(50) = NULL, @cPsnEmail nvarchar(100) = NULL,
    @cAccumulationFund nvarchar(50) = NULL, @cSchool nvarchar(100) = NULL, @cProfessional nvarchar(100) = NULL,
    @cWage decimal(18,2) = NULL, @remark1 nvarchar(200) = NULL, @remark2 nvarchar(200) = NULL,
    @remark3 nvarchar(200) = NULL, @cPsnPostAddr nvarchar(200) = NULL, @beSystemUser bit = NULL,
    @psd nvarchar(100) = NULL
AS
UPDATE Person SET cPsn_Name = @cPsn_Name, cDept_num = @cDept_num, rSex = @rSex, dBirthDate = @dBirthDate,
    vIDNo = @vIDNo, dEnterDate = @dEnterDate, cPsn_NameEN = @cPsn_NameEN, rEmployState = @rEmployState,
    cJobCode = @cJobCode, cPsnBankCode = @cPsnBankCode, cPsnAccount = @cPsnAccount,
    cPsnMobilePhone = @cPsnMobilePhone, cPsnEmail = @cPsnEmail, cAccumulationFund = @cAccumulationFund,
    cSchool = @cSchool, cProfessional = @cProfessional, cWage = @cWage, remark1 = @remark1, remark2 = @remark2,
    remark3 = @remark3, cPsnPostAddr = @cPsnPostAddr, beSystemUser = @beSystemUser, psd = @psd
WHERE cPsn_Num = @cPsn_Num
GO
CREATE TABLE Department (
    cDepCode nvarchar(50) PRIMARY KEY,
    bDepEnd int,
    cDepName nvarchar(100),
    iDepGrade int,
    cDepPerson nvarchar(50),
    cDepPhone nvarchar(50),
    cDepAddress nvarchar(200),
    dDepBeginDate datetime,
    cDepFax nvarchar(50),
    cDepEmail nvarchar(100),
    cDepNameEn nvarchar(100),
    cRemark1 nvarchar(200),
    cRemark2 nvarchar(200),
    cRemark3 nvarchar(200),
    rDepType int,
    cProvice nvarchar(50),
    cTity nvarchar(50),
    cArea nvarchar(50)
)
GO
CREATE PROCEDURE AddDepartment @cDepCode nvarchar(50) = NULL, @bDepEnd int = NULL, @cDepName nvarchar(100) = NULL,
    @iDepGrade int = NULL, @cDepPerson nvarchar(50) = NULL, @cDepPhone nvarchar(50) = NULL,
    @cDepAddress nvarchar(200) = NULL, @dDepBeginDate datetime = NULL, @cDepFax nvarchar(50) = NULL,
    @cDepEmail nvarchar(100) = NULL, @cDepNameEn nvarchar(100) = NULL, @cRemark1 nvarchar(200) = NULL,
    @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @rDepType int = NULL,
    @cProvice nvarchar(50) = NULL, @cTity nvarchar(50) = NULL, @cArea nvarchar(50) = NULL
AS
INSERT INTO Department (cDepCode, bDepEnd, cDepName, iDepGrade, cDepPerson, cDepPhone, cDepAddress, dDepBeginDate,
    cDepFax, cDepEmail, cDepNameEn, cRemark1, cRemark2, cRemark3, rDepType, cProvice, cTity, cArea)
VALUES (@cDepCode, @bDepEnd, @cDepName, @iDepGrade, @cDepPerson, @cDepPhone, @cDepAddress, @dDepBeginDate, @cDepFax,
    @cDepEmail, @cDepNameEn, @cRemark1, @cRemark2, @cRemark3, @rDepType, @cProvice, @cTity, @cArea)
GO
CREATE PROCEDURE UpdateDepartment @cDepCode nvarchar(50) = NULL, @bDepEnd int = NULL, @cDepName nvarchar(100) = NULL,
    @iDepGrade int = NULL, @cDepPerson nvarchar(50) = NULL, @cDepPhone nvarchar(50) = NULL,
    @cDepAddress nvarchar(200) = NULL, @dDepBeginDate datetime = NULL, @cDepFax nvarchar(50) = NULL,
    @cDepEmail nvarchar(100) = NULL, @cDepNameEn nvarchar(100) = NULL, @cRemark1 nvarchar(200) = NULL,
    @cRemark2 nvarchar(200) = NULL, @cRemark3 nvarchar(200) = NULL, @rDepType int = NULL,
    @cProvice nvarchar(50) = NULL, @cTity nvarchar(50) = NULL, @cArea nvarchar(50) = NULL
AS
UPDATE Department SET bDepEnd = @bDepEnd, cDepName = @cDepName, iDepGrade = @iDepGrade, cDepPerson = @cDepPerson,
    cDepPhone = @cDepPhone, cDepAddress = @cDepAddress, dDepBeginDate = @dDepBeginDate, cDepFax = @cDepFax,
    cDepEmail = @cDepEmail, cDepNameEn = @cDepNameEn, cRemark1 = @cRemark1, cRemark2 = @cRemark2,
    cRemark3 = @cRemark3, rDepType = @rDepType, cProvice = @cProvice, cTity = @cTity, cArea = @cArea
WHERE cDepCode = @cDepCode
GO
CREATE TABLE DepartScope (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Name nvarchar(100),
    Igrade int,
    [Index] int,
    Remark nvarchar(200)
)
GO
CREATE TABLE duty (
    cDutycode nvarchar(50) PRIMARY KEY,
    dutyname nvarchar(100),
    remark nvarchar(200),
    cType nvarchar(50)
)
GO
CREATE PROCEDURE Addduty @cDutycode nvarchar(50) = NULL, @dutyname nvarchar(100) = NULL, @remark nvarchar(200) = NULL,
    @cType nvarchar(50) = NULL
AS
INSERT INTO duty (cDutycode, dutyname, remark, cType)
VALUES (@cDutycode, @dutyname, @remark, @cType)
GO
CREATE PROCEDURE Updateduty @cDutycode nvarchar(50) = NULL, @dutyname nvarchar(100) = NULL,
    @remark nvarchar(200) = NULL, @cType nvarchar(50) = NULL
AS
UPDATE duty SET dutyname = @dutyname, remark = @remark, cType = @cType
WHERE cDutycode = @cDutycode
GO
CREATE TABLE SystemUser (
    cUser_Id nvarchar(50) PRIMARY KEY,
    cUser_Name nvarchar(50),
    cPassword nvarchar(100),
    iAdmin int,
    cDept nvarchar(50),
    cBelongGrp nvarchar(50),
    iState int,
    cUserEmail nvarchar(100),
    cUserHand nvarchar(50),
    bLogined int,
    iErrorCount int,
    dCrDate datetime,
    iUserType int
)
GO
CREATE PROCEDURE AddSystemUser @cUser_Id nvarchar(50) = NULL, @cUser_Name nvarchar(50) = NULL,
    @cPassword nvarchar(100) = NULL, @iAdmin int = NULL, @cDept nvarchar(50) = NULL, @cBelongGrp nvarchar(50) = NULL,
    @iState int = NULL, @cUserEmail nvarchar(100) = NULL, @cUserHand nvarchar(50) = NULL, @bLogined int = NULL,
    @iErrorCount int = NULL, @dCrDate datetime = NULL, @iUserType int = NULL
AS
INSERT INTO SystemUser (cUser_Id, cUser_Name, cPassword, iAdmin, cDept, cBelongGrp, iState, cUserEmail, cUserHand,
    bLogined, iErrorCount, dCrDate, iUserType)
VALUES (@cUser_Id, @cUser_Name, @cPassword, @iAdmin, @cDept, @cBelongGrp, @iState, @cUserEmail, @cUserHand, @bLogined,
    @iErrorCount, @dCrDate, @iUserType)
GO
CREATE PROCEDURE UpdateSystemUser @cUser_Id nvarchar(50) = NULL, @cUser_Name nvarchar(50) = NULL,
    @cPassword nvarchar(100) = NULL, @iAdmin int = NULL, @cDept nvarchar(50) = NULL, @cBelongGrp nvarchar(50) = NULL,
    @iState int = NULL, @cUserEmail nvarchar(100) = NULL, @cUserHand nvarchar(50) = NULL, @bLogined int = NULL,
    @iErrorCount int = NULL, @dCrDate datetime = NULL, @iUserType int = NULL
AS
UPDATE SystemUser SET cUser_Name = @cUser_Name, cPassword = @cPassword, iAdmin = @iAdmin, cDept = @cDept,
    cBelongGrp = @cBelongGrp, iState = @iState, cUserEmail = @cUserEmail, cUserHand = @cUserHand,
    bLogined = @bLogined, iErrorCount = @iErrorCount, dCrDate = @dCrDate, iUserType = @iUserType
WHERE cUser_Id = @cUser_Id
GO
CREATE TABLE SysUser (
    cPersonEN nvarchar(50) PRIMARY KEY,
    cPassword nvarchar(100),
    cRoleCode nvarchar(50),
    cDataPower nvarchar(200)
)
GO
CREATE PROCEDURE AddSysUser @cPersonEN nvarchar(50) = NULL, @cPassword nvarchar(100) = NULL,
    @cRoleCode nvarchar(50) = NULL, @cDataPower nvarchar(200) = NULL
AS
INSERT INTO SysUser (cPersonEN, cPassword, cRoleCode, cDataPower)
VALUES (@cPersonEN, @cPassword, @cRoleCode, @cDataPower)
GO
CREATE PROCEDURE UpdateSysUser @cPersonEN nvarchar(50) = NULL, @cPassword nvarchar(100) = NULL,
    @cRoleCode nvarchar(50) = NULL, @cDataPower nvarchar(200) = NULL
AS
UPDATE SysUser SET cPassword = @cPassword, cRoleCode = @cRoleCode, cDataPower = @cDataPower
WHERE cPersonEN = @cPersonEN
GO
CREATE TABLE UAGroup (
    cGroup_Id nvarchar(50) PRIMARY KEY,
    cGroup_Name nvarchar(100),
    cRemark nvarchar(200)
)
GO
CREATE PROCEDURE AddUAGroup @cGroup_Id nvarchar(50) = NULL, @cGroup_Name nvarchar(100) = NULL,
    @cRemark nvarchar(200) = NULL
AS
INSERT INTO UAGroup (cGroup_Id, cGroup_Name, cRemark)
VALUES (@cGroup_Id, @cGroup_Name, @cRemark)
GO
CREATE PROCEDURE UpdateUAGroup @cGroup_Id nvarchar(50) = NULL, @cGroup_Name nvarchar(100) = NULL,
    @cRemark nvarchar(200) = NULL
AS
UPDATE UAGroup SET cGroup_Name = @cGroup_Name, cRemark = @cRemark
WHERE cGroup_Id = @cGroup_Id
GO
CREATE TABLE Auth (
    cAuth_Id nvarchar(50) PRIMARY KEY,
    cAuth_Name nvarchar(100),
    cSub_Id nvarchar(50),
    iGrade int,
    cSupAuth_Id nvarchar(50),
    bEndGrade int,
    iOrder int,
    cAcc_Id nvarchar(50)
)
GO
CREATE PROCEDURE AddAuth @cAuth_Id nvarchar(50) = NULL, @cAuth_Name nvarchar(100) = NULL,
    @cSub_Id nvarchar(50) = NULL, @iGrade int = NULL, @cSupAuth_Id nvarchar(50) = NULL, @bEndGrade int = NULL,
    @iOrder int = NULL, @cAcc_Id nvarchar(50) = NULL
AS
INSERT INTO Auth (cAuth_Id, cAuth_Name, cSub_Id, iGrade, cSupAuth_Id, bEndGrade, iOrder, cAcc_Id)
VALUES (@cAuth_Id, @cAuth_Name, @cSub_Id, @iGrade, @cSupAuth_Id, @bEndGrade, @iOrder, @cAcc_Id)
GO
CREATE PROCEDURE UpdateAuth @cAuth_Id nvarchar(50) = NULL, @cAuth_Name nvarchar(100) = NULL,
    @cSub_Id nvarchar(50) = NULL, @iGrade int = NULL, @cSupAuth_Id nvarchar(50) = NULL, @bEndGrade int = NULL,
    @iOrder int = NULL, @cAcc_Id nvarchar(50) = NULL
AS
UPDATE Auth SET cAuth_Name = @cAuth_Name, cSub_Id = @cSub_Id, iGrade = @iGrade, cSupAuth_Id = @cSupAuth_Id,
    bEndGrade = @bEndGrade, iOrder = @iOrder, cAcc_Id = @cAcc_Id
WHERE cAuth_Id = @cAuth_Id
GO
CREATE TABLE Auth_base (
    cAuth_Id nvarchar(50) PRIMARY KEY,
    cAllSupAuths nvarchar(200),
    bEndGrade int,
    cSub_Id nvarchar(50),
    cSupAuth_Id nvarchar(50),
    iOrder int,
    cAcc_Id nvarchar(50),
    iGrade int
)
GO
CREATE PROCEDURE AddAuth_base @cAuth_Id nvarchar(50) = NULL, @cAllSupAuths nvarchar(200) = NULL,
    @bEndGrade int = NULL, @cSub_Id nvarchar(50) = NULL, @cSupAuth_Id nvarchar(50) = NULL, @iOrder int = NULL,
    @cAcc_Id nvarchar(50) = NULL, @iGrade int = NULL
AS
INSERT INTO Auth_base (cAuth_Id, cAllSupAuths, bEndGrade, cSub_Id, cSupAuth_Id, iOrder, cAcc_Id, iGrade)
VALUES (@cAuth_Id, @cAllSupAuths, @bEndGrade, @cSub_Id, @cSupAuth_Id, @iOrder, @cAcc_Id, @iGrade)
GO
CREATE PROCEDURE UpdateAuth_base @cAuth_Id nvarchar(50) = NULL, @cAllSupAuths nvarchar(200) = NULL,
    @bEndGrade int = NULL, @cSub_Id nvarchar(50) = NULL, @cSupAuth_Id nvarchar(50) = NULL, @iOrder int = NULL,
    @cAcc_Id nvarchar(50) = NULL, @iGrade int = NULL
AS
UPDATE Auth_base SET cAllSupAuths = @cAllSupAuths, bEndGrade = @bEndGrade, cSub_Id = @cSub_Id,
    cSupAuth_Id = @cSupAuth_Id, iOrder = @iOrder, cAcc_Id = @cAcc_Id, iGrade = @iGrade
WHERE cAuth_Id = @cAuth_Id
GO
CREATE TABLE LoginState (
    cLoginCode nvarchar(50) PRIMARY KEY,
    cMAC nvarchar(50),
    cUser nvarchar(50),
    cPassword nvarchar(100),
    cDot nvarchar(50),
    rState int,
    dLastLoginDate datetime
)
GO
CREATE PROCEDURE AddLoginState @cLoginCode nvarchar(50) = NULL, @cMAC nvarchar(50) = NULL, @cUser nvarchar(50) = NULL,
    @cPassword nvarchar(100) = NULL, @cDot nvarchar(50) = NULL, @rState int = NULL, @dLastLoginDate datetime = NULL
AS
INSERT INTO LoginState (cLoginCode, cMAC, cUser, cPassword, cDot, rState, dLastLoginDate)
VALUES (@cLoginCode, @cMAC, @cUser, @cPassword, @cDot, @rState, @dLastLoginDate)
GO
CREATE PROCEDURE UpdateLoginState @cLoginCode nvarchar(50) = NULL, @cMAC nvarchar(50) = NULL,
    @cUser nvarchar(50) = NULL, @cPassword nvarchar(100) = NULL, @cDot nvarchar(50) = NULL, @rState int = NULL
AS
UPDATE LoginState SET cMAC = @cMAC, cUser = @cUser, cPassword = @cPassword, cDot = @cDot, rState = @rState
WHERE cLoginCode = @cLoginCode
GO
CREATE TABLE CustomerPay (
    cCusPayCode nvarchar(50) PRIMARY KEY,
    rPayType int,
    cCusCode nvarchar(50),
    cCusName nvarchar(100),
    mm decimal(18,2),
    cProNot nvarchar(50),
    cMen nvarchar(50),
    dDate datetime,
    cPOrderCode nvarchar(50),
    cPayRemark nvarchar(200)
)
GO
CREATE PROCEDURE AddCustomerPay @cCusPayCode nvarchar(50) = NULL, @rPayType int = NULL, @cCusCode nvarchar(50) = NULL,
    @cCusName nvarchar(100) = NULL, @mm decimal(18,2) = NULL, @cProNot nvarchar(50) = NULL, @cMen nvarchar(50) = NULL,
    @dDate datetime = NULL, @cPOrderCode nvarchar(50) = NULL, @cPayRemark nvarchar(200) = NULL
AS
INSERT INTO CustomerPay (cCusPayCode, rPayType, cCusCode, cCusName, mm, cProNot, cMen, dDate, cPOrderCode, cPayRemark)
VALUES (@cCusPayCode, @rPayType, @cCusCode, @cCusName, @mm, @cProNot, @cMen, @dDate, @cPOrderCode, @cPayRemark)
GO
CREATE PROCEDURE UpdateCustomerPay @cCusPayCode nvarchar(50) = NULL, @rPayType int = NULL,
    @cCusCode nvarchar(50) = NULL, @cCusName nvarchar(100) = NULL, @mm decimal(18,2) = NULL,
    @cProNot nvarchar(50) = NULL, @cMen nvarchar(50) = NULL, @dDate datetime = NULL, @cPOrderCode nvarchar(50) = NULL,
    @cPayRemark nvarchar(200) = NULL
AS
UPDATE CustomerPay SET rPayType = @rPayType, cCusCode = @cCusCode, cCusName = @cCusName, mm = @mm, cProNot = @cProNot,
    cMen = @cMen, dDate = @dDate, cPOrderCode = @cPOrderCode, cPayRemark = @cPayRemark
WHERE cCusPayCode = @cCusPayCode
GO
CREATE TABLE Supplier (
    cVenCode nvarchar(50) PRIMARY KEY,
    cVenName nvarchar(100),
    cVenAbbName nvarchar(100),
    fRegistFund nvarchar(50),
    cVenBank nvarchar(100),
    cVenAccount nvarchar(50),
    iVenTaxRate int,
    cVenBankCode nvarchar(50),
    cVenPerson nvarchar(50),
    cVenPhone nvarchar(50),
    cVenHand nvarchar(50),
    dVenCreateDatetime datetime,
    cVenDefine1 nvarchar(100),
    cVenDefine2 nvarchar(100),
    cVenDefine3 nvarchar(100),
    rType int,
    cUseDot nvarchar(50)
)
GO
CREATE PROCEDURE AddSupplier @cVenCode nvarchar(50) = NULL, @cVenName nvarchar(100) = NULL,
    @cVenAbbName nvarchar(100) = NULL, @fRegistFund nvarchar(50) = NULL, @cVenBank nvarchar(100) = NULL,
    @cVenAccount nvarchar(50) = NULL, @iVenTaxRate int = NULL, @cVenBankCode nvarchar(50) = NULL,
    @cVenPerson nvarchar(50) = NULL, @cVenPhone nvarchar(50) = NULL, @cVenHand nvarchar(50) = NULL,
    @dVenCreateDatetime datetime = NULL, @cVenDefine1 nvarchar(100) = NULL, @cVenDefine2 nvarchar(100) = NULL,
    @cVenDefine3 nvarchar(100) = NULL, @rType int = NULL, @cUseDot nvarchar(50) = NULL
AS
INSERT INTO Supplier (cVenCode, cVenName, cVenAbbName, fRegistFund, cVenBank, cVenAccount, iVenTaxRate, cVenBankCode,
    cVenPerson, cVenPhone, cVenHand, dVenCreateDatetime, cVenDefine1, cVenDefine2, cVenDefine3, rType, cUseDot)
VALUES (@cVenCode, @cVenName, @cVenAbbName, @fRegistFund, @cVenBank, @cVenAccount, @iVenTaxRate, @cVenBankCode,
    @cVenPerson, @cVenPhone, @cVenHand, @dVenCreateDatetime, @cVenDefine1, @cVenDefine2, @cVenDefine3, @rType,
    @cUseDot)
GO
CREATE PROCEDURE UpdateSupplier @cVenCode nvarchar(50) = NULL, @cVenName nvarchar(100) = NULL,
    @cVenAbbName nvarchar(100) = NULL, @fRegistFund nvarchar(50) = NULL, @cVenBank nvarchar(100) = NULL,
    @cVenAccount nvarchar(50) = NULL, @iVenTaxRate int = NULL, @cVenBankCode nvarchar(50) = NULL,
    @cVenPerson nvarchar(50) = NULL, @cVenPhone nvarchar(50) = NULL, @cVenHand nvarchar(50) = NULL,
    @dVenCreateDatetime datetime = NULL, @cVenDefine1 nvarchar(100) = NULL, @cVenDefine2 nvarchar(100) = NULL,
    @cVenDefine3 nvarchar(100) = NULL, @rType int = NULL, @cUseDot nvarchar(50) = NULL
AS
UPDATE Supplier SET cVenName = @cVenName, cVenAbbName = @cVenAbbName, fRegistFund = @fRegistFund,
    cVenBank = @cVenBank, cVenAccount = @cVenAccount, iVenTaxRate = @iVenTaxRate, cVenBankCode = @cVenBankCode,
    cVenPerson = @cVenPerson, cVenPhone = @cVenPhone, cVenHand = @cVenHand, dVenCreateDatetime = @dVenCreateDatetime,
    cVenDefine1 = @cVenDefine1, cVenDefine2 = @cVenDefine2, cVenDefine3 = @cVenDefine3, rType = @rType,
    cUseDot = @cUseDot
WHERE cVenCode = @cVenCode
GO
CREATE TABLE OwnCompany (
    cOwnCompName nvarchar(100) PRIMARY KEY,
    cOwnCompAbbName nvarchar(100),
    cLegalPerson nvarchar(50),
    cHeadPhone nvarchar(50),
    cEmail nvarchar(100),
    cFax nvarchar(50),
    cAddress nvarchar(200),
    cRoadTransOperateNum nvarchar(50),
    cVenRegCode nvarchar(50),
    cRemark1 nvarchar(200),
    cRemark2 nvarchar(200),
    cRemark3 nvarchar(200)
)
GO
CREATE PROCEDURE AddOwnCompany @cOwnCompName nvarchar(100) = NULL, @cOwnCompAbbName nvarchar(100) = NULL,
    @cLegalPerson nvarchar(50) = NULL, @cHeadPhone nvarchar(50) = NULL, @cEmail nvarchar(100) = NULL,
    @cFax nvarchar(50) = NULL, @cAddress nvarchar(200) = NULL, @cRoadTransOperateNum nvarchar(50) = NULL,
    @cVenRegCode nvarchar(50) = NULL, @cRemark1 nvarchar(200) = NULL, @cRemark2 nvarchar(200) = NULL,
    @cRemark3 nvarchar(200) = NULL
AS
INSERT INTO OwnCompany (cOwnCompName, cOwnCompAbbName, cLegalPerson, cHeadPhone, cEmail, cFax, cAddress,
    cRoadTransOperateNum, cVenRegCode, cRemark1, cRemark2, cRemark3)
VALUES (@cOwnCompName, @cOwnCompAbbName, @cLegalPerson, @cHeadPhone, @cEmail, @cFax, @cAddress, @cRoadTransOperateNum,
    @cVenRegCode, @cRemark1, @cRemark2, @cRemark3)
GO
CREATE PROCEDURE UpdateOwnCompany @cOwnCompName nvarchar(100) = NULL, @cOwnCompAbbName nvarchar(100) = NULL,
    @cLegalPerson nvarchar(50) = NULL, @cHeadPhone nvarchar(50) = NULL, @cEmail nvarchar(100) = NULL,
    @cFax nvarchar(50) = NULL, @cAddress nvarchar(200) = NULL, @cRoadTransOperateNum nvarchar(50) = NULL,
    @cVenRegCode nvarchar(50) = NULL, @cRemark1 nvarchar(200) = NULL, @cRemark2 nvarchar(200) = NULL,
    @cRemark3 nvarchar(200) = NULL
AS
UPDATE OwnCompany SET cOwnCompAbbName = @cOwnCompAbbName, cLegalPerson = @cLegalPerson, cHeadPhone = @cHeadPhone,
    cEmail = @cEmail, cFax = @cFax, cAddress = @cAddress, cRoadTransOperateNum = @cRoadTransOperateNum,
    cVenRegCode = @cVenRegCode, cRemark1 = @cRemark1, cRemark2 = @cRemark2, cRemark3 = @cRemark3
WHERE cOwnCompName = @cOwnCompName
GO
CREATE TABLE companyInfo (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Name nvarchar(100),
    Phone nvarchar(50),
    ShortName nvarchar(50),
    Address nvarchar(200),
    Culture nvarchar(4000),
    LogoPic nvarchar(200)
)
GO
CREATE TABLE provinces (
    id int PRIMARY KEY,
    provinceid nvarchar(20),
    province nvarchar(50)
)
GO
CREATE TABLE cities (
    id int PRIMARY KEY,
    cityid nvarchar(20),
    city nvarchar(50),
    provinceid nvarchar(20)
)
GO
CREATE TABLE areas (
    id int PRIMARY KEY,
    areaid nvarchar(20),
    area nvarchar(50),
    cityid nvarchar(20)
)
GO
CREATE TABLE SystemSet (
    ID int IDENTITY(1,1) PRIMARY KEY,
    localVersion nvarchar(50),
    lastUdpate datetime,
    secretKey nvarchar(200),
    number1 nvarchar(50),
    number2 nvarchar(50),
    remark nvarchar(200),
    remark1 nvarchar(200),
    remark2 nvarchar(200)
)
GO
CREATE TABLE SMS (
    cServiceProCode int PRIMARY KEY,
    cServiceProName nvarchar(100),
    cUser nvarchar(50),
    cPassword nvarchar(100),
    cAPIName nvarchar(100),
    cAPIPassword nvarchar(100),
    state int
)
GO
CREATE PROCEDURE AddSMS @cServiceProCode int = NULL, @cServiceProName nvarchar(100) = NULL,
    @cUser nvarchar(50) = NULL, @cPassword nvarchar(100) = NULL, @cAPIName nvarchar(100) = NULL,
    @cAPIPassword nvarchar(100) = NULL, @state int = NULL
AS
INSERT INTO SMS (cServiceProCode, cServiceProName, cUser, cPassword, cAPIName, cAPIPassword, state)
VALUES (@cServiceProCode, @cServiceProName, @cUser, @cPassword, @cAPIName, @cAPIPassword, @state)
GO
CREATE PROCEDURE UpdateSMS @cServiceProCode int = NULL, @cServiceProName nvarchar(100) = NULL,
    @cUser nvarchar(50) = NULL, @cPassword nvarchar(100) = NULL, @cAPIName nvarchar(100) = NULL,
    @cAPIPassword nvarchar(100) = NULL, @state int = NULL
AS
UPDATE SMS SET cServiceProName = @cServiceProName, cUser = @cUser, cPassword = @cPassword, cAPIName = @cAPIName,
    cAPIPassword = @cAPIPassword, state = @state
WHERE cServiceProCode = @cServiceProCode
GO
CREATE TABLE SendMsgContent (
    cSendMsgCtCode nvarchar(50) PRIMARY KEY,
    cSendMsgCtName nvarchar(100),
    cSendMsgCtDesp nvarchar(500)
)
GO
CREATE PROCEDURE AddSendMsgContent @cSendMsgCtCode nvarchar(50) = NULL, @cSendMsgCtName nvarchar(100) = NULL,
    @cSendMsgCtDesp nvarchar(500) = NULL
AS
INSERT INTO SendMsgContent (cSendMsgCtCode, cSendMsgCtName, cSendMsgCtDesp)
VALUES (@cSendMsgCtCode, @cSendMsgCtName, @cSendMsgCtDesp)
GO
CREATE PROCEDURE UpdateSendMsgContent @cSendMsgCtCode nvarchar(50) = NULL, @cSendMsgCtName nvarchar(100) = NULL,
    @cSendMsgCtDesp nvarchar(500) = NULL
AS
UPDATE SendMsgContent SET cSendMsgCtName = @cSendMsgCtName, cSendMsgCtDesp = @cSendMsgCtDesp
WHERE cSendMsgCtCode = @cSendMsgCtCode
GO
CREATE TABLE Columnset (
    cKey nvarchar(50) PRIMARY KEY,
    cFld nvarchar(4000),
    cCaption nvarchar(4000)
)
GO
CREATE PROCEDURE AddColumnset @cKey nvarchar(50) = NULL, @cFld nvarchar(4000) = NULL, @cCaption nvarchar(4000) = NULL
AS
INSERT INTO Columnset (cKey, cFld, cCaption)
VALUES (@cKey, @cFld, @cCaption)
GO
CREATE PROCEDURE UpdateColumnset @cKey nvarchar(50) = NULL, @cFld nvarchar(4000) = NULL,
    @cCaption nvarchar(4000) = NULL
AS
UPDATE Columnset SET cFld = @cFld, cCaption = @cCaption
WHERE cKey = @cKey
GO
CREATE TABLE AutoRecommend (
    cAutoReCode nvarchar(50) PRIMARY KEY,
    cTypeName nvarchar(100),
    iClick int,
    cUser nvarchar(50),
    cTypeText nvarchar(200),
    cClass nvarchar(50)
)
GO
CREATE PROCEDURE AddAutoRecommend @cAutoReCode nvarchar(50) = NULL, @cTypeName nvarchar(100) = NULL,
    @iClick int = NULL, @cUser nvarchar(50) = NULL, @cTypeText nvarchar(200) = NULL, @cClass nvarchar(50) = NULL
AS
INSERT INTO AutoRecommend (cAutoReCode, cTypeName, iClick, cUser, cTypeText, cClass)
VALUES (@cAutoReCode, @cTypeName, @iClick, @cUser, @cTypeText, @cClass)
GO
CREATE PROCEDURE UpdateAutoRecommend @cAutoReCode nvarchar(50) = NULL, @cTypeName nvarchar(100) = NULL,
    @iClick int = NULL, @cUser nvarchar(50) = NULL, @cTypeText nvarchar(200) = NULL, @cClass nvarchar(50) = NULL
AS
UPDATE AutoRecommend SET cTypeName = @cTypeName, iClick = @iClick, cUser = @cUser, cTypeText = @cTypeText,
    cClass = @cClass
WHERE cAutoReCode = @cAutoReCode
GO
CREATE TABLE PrintSet (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Name nvarchar(100),
    printer nvarchar(100),
    PrintMode int,
    PrintTemplateID int,
    PrintDirection int,
    Pages int,
    Remark nvarchar(200)
)
GO
CREATE TABLE PrintSize (
    cPriSizeCode nvarchar(50) PRIMARY KEY,
    iLength int,
    iWidth int,
    iPixLength int,
    iPixWidth int
)
GO
CREATE PROCEDURE AddPrintSize @cPriSizeCode nvarchar(50) = NULL, @iLength int = NULL, @iWidth int = NULL,
    @iPixLength int = NULL, @iPixWidth int = NULL
AS
INSERT INTO PrintSize (cPriSizeCode, iLength, iWidth, iPixLength, iPixWidth)
VALUES (@cPriSizeCode, @iLength, @iWidth, @iPixLength, @iPixWidth)
GO
CREATE PROCEDURE UpdatePrintSize @cPriSizeCode nvarchar(50) = NULL, @iLength int = NULL, @iWidth int = NULL,
    @iPixLength int = NULL, @iPixWidth int = NULL
AS
UPDATE PrintSize SET iLength = @iLength, iWidth = @iWidth, iPixLength = @iPixLength, iPixWidth = @iPixWidth
WHERE cPriSizeCode = @cPriSizeCode
GO
CREATE TABLE PrintTemplate (
    ID int IDENTITY(1,1) PRIMARY KEY,
    TemplateName nvarchar(100),
    Remark nvarchar(200),
    ColumnText nvarchar(200),
    ColumnValue nvarchar(200),
    FontSize decimal(18,2),
    X int,
    Y int,
    ColumnType int,
    LineDirection int,
    LineLength int,
    LineWidth int,
    TemplateWidth int,
    TemplateHeight int,
    ptCode nvarchar(50)
)
GO
CREATE TABLE operation_Log (
    id int,
    userName nvarchar(50),
    opr_time datetime,
    opr_ip nvarchar(50),
    fun_module nvarchar(100),
    opr_button nvarchar(100),
    result nvarchar(200),
    action nvarchar(200),
    dot int,
    waybill nvarchar(50)
)
GO
CREATE PROCEDURE Addoperation_Log @id int = NULL, @userName nvarchar(50) = NULL, @opr_time datetime = NULL,
    @opr_ip nvarchar(50) = NULL, @fun_module nvarchar(100) = NULL, @opr_button nvarchar(100) = NULL,
    @result nvarchar(200) = NULL, @action nvarchar(200) = NULL, @dot int = NULL, @waybill nvarchar(50) = NULL
AS
INSERT INTO operation_Log (id, userName, opr_time, opr_ip, fun_module, opr_button, result, action, dot, waybill)
VALUES (@id, @userName, @opr_time, @opr_ip, @fun_module, @opr_button, @result, @action, @dot, @waybill)
GO
CREATE PROCEDURE Updateoperation_Log @id int = NULL, @userName nvarchar(50) = NULL, @opr_time datetime = NULL,
    @opr_ip nvarchar(50) = NULL, @fun_module nvarchar(100) = NULL, @opr_button nvarchar(100) = NULL,
    @result nvarchar(200) = NULL, @action nvarchar(200) = NULL, @dot int = NULL, @waybill nvarchar(50) = NULL
AS
UPDATE operation_Log SET userName = @userName, opr_time = @opr_time, opr_ip = @opr_ip, fun_module = @fun_module,
    opr_button = @opr_button, result = @result, action = @action, dot = @dot, waybill = @waybill
WHERE id = @id
GO

-- ===== G. Numbering, look-ups and financial reports =====
-- Counters: the last number handed out per document type (sp_GetID), per period and voucher type (sp_GetVouchID),
-- per unique-number type (GetUnique).
-- PROC_Bill_Balance, account balance table: per account of code within the filters, the opening balance (VouchSum of
-- @iYPeriod1), the debits md and credits mc of the voucher lines on it and its sub accounts over @iYPeriod1..@iYPeriod2
-- (booked ones only when @ibk = 1) and the closing balance; balances as VouchSum keeps them: amount and direction.
-- PROC_Bill_MSA, multi-auxiliary detail: the voucher lines matching @where (conditions, " and ..."), with the columns
-- listed in @rAux.
-- PROC_Bill_MAAS, multi-auxiliary summary: debit and credit totals of the voucher lines of cYPeriodBegin..cYPeriodEnd
-- (booked ones only when @ibook = 1) matching @where, per value of the columns listed in @rAux.
-- PROC_Bill_Profit, profit statement: per first-level profit and loss account (class 6 of the chart of accounts), the
-- booked amount on its own side (idirection) in @iYPeriod (mPeriod) and from the first period of that year to
-- @iYPeriod (mYear).
-- PROC_Bill_CashFlow, cash flow statement: per cash flow item of cfitem, the net cash in (md - mc of its cashTable
-- lines, out is negative) in @iYPeriod (mPeriod) and from the first period of that year to @iYPeriod (mYear).
-- PROC_Bill_AssetsAndLiabilities, balance sheet of @iYPeriod, kept in Bill_BalanceSheet (iyperiod): the first-level
-- asset accounts (class 1) beside the liability and equity accounts (classes 2 and 4), row by row; year begin = VouchSum
-- opening of the first period of the year, final = VouchSum opening of @iYPeriod plus its booked voucher lines;
-- assets debit-positive, liabilities and equity credit-positive.
-- Directions are the words that VouchSum (cbegind_c) and code (idirection) hold: 借 debit, 贷 credit, 平 nil.
-- The chart of accounts is kept per year: the reports read the accounts of the year of their period, or with iyear 0.
CREATE TABLE MaxID (
    cVouchType nvarchar(50) NOT NULL PRIMARY KEY,
    imaxId int
)
GO
CREATE TABLE MaxVouchID (
    iYPeroid nvarchar(20) NOT NULL,
    csign nvarchar(50) NOT NULL,
    imaxId int,
    PRIMARY KEY (iYPeroid, csign)
)
GO
CREATE TABLE UniqueCode (
    type int NOT NULL PRIMARY KEY,
    cvalue int
)
GO
CREATE PROCEDURE sp_GetID @cVouchType nvarchar(50) = NULL, @iAmount int = 1, @imaxId int = NULL OUTPUT
AS
BEGIN TRANSACTION;
UPDATE MaxID SET imaxId = imaxId + @iAmount WHERE cVouchType = @cVouchType;
INSERT INTO MaxID (cVouchType, imaxId) SELECT @cVouchType, @iAmount WHERE NOT EXISTS (SELECT 1 FROM MaxID WHERE cVouchType = @cVouchType);
SELECT @imaxId = imaxId FROM MaxID WHERE cVouchType = @cVouchType;
COMMIT TRANSACTION
GO
CREATE PROCEDURE sp_GetVouchID @iYPeroid nvarchar(20) = NULL, @csign nvarchar(50) = NULL, @iAmount int = 1, @imaxId int = NULL OUTPUT
AS
BEGIN TRANSACTION;
UPDATE MaxVouchID SET imaxId = imaxId + @iAmount WHERE iYPeroid = @iYPeroid AND csign = @csign;
INSERT INTO MaxVouchID (iYPeroid, csign, imaxId) SELECT @iYPeroid, @csign, @iAmount
WHERE NOT EXISTS (SELECT 1 FROM MaxVouchID WHERE iYPeroid = @iYPeroid AND csign = @csign);
SELECT @imaxId = imaxId FROM MaxVouchID WHERE iYPeroid = @iYPeroid AND csign = @csign;
COMMIT TRANSACTION
GO
CREATE PROCEDURE GetUnique @type int = NULL, @cvalue int = NULL OUTPUT
AS
BEGIN TRANSACTION;
UPDATE UniqueCode SET cvalue = cvalue + 1 WHERE type = @type;
INSERT INTO UniqueCode (type, cvalue) SELECT @type, 1 WHERE NOT EXISTS (SELECT 1 FROM UniqueCode WHERE type = @type);
SELECT @cvalue = cvalue FROM UniqueCode WHERE type = @type;
COMMIT TRANSACTION
GO
CREATE PROCEDURE PROC_Bill_Balance @iYPeriod1 nvarchar(20) = NULL, @iYPeriod2 nvarchar(20) = NULL, @ibk int = NULL,
    @c_code1 nvarchar(50) = NULL, @c_code2 nvarchar(50) = NULL, @n_jc1 int = NULL, @n_jc2 int = NULL, @isend int = NULL,
    @kmlx nvarchar(50) = NULL
AS
SELECT ccode, ccode_name, igrade,
    CASE WHEN qc > 0 THEN '借' WHEN qc < 0 THEN '贷' ELSE '平' END AS cbegind_c, ABS(qc) AS mb, md, mc,
    CASE WHEN qc + md - mc > 0 THEN '借' WHEN qc + md - mc < 0 THEN '贷' ELSE '平' END AS cendd_c, ABS(qc + md - mc) AS me
FROM (SELECT c.ccode, c.ccode_name, c.igrade,
        ISNULL((SELECT SUM(CASE WHEN s.cbegind_c = '贷' THEN -s.mb ELSE s.mb END) FROM VouchSum s
            WHERE s.ccode = c.ccode AND s.iYPeriod = @iYPeriod1), 0) AS qc,
        ISNULL((SELECT SUM(v.md) FROM voucher v WHERE v.ccode LIKE c.ccode + '%' AND (@iYPeriod1 IS NULL OR v.iYPeriod >= @iYPeriod1)
            AND (@iYPeriod2 IS NULL OR v.iYPeriod <= @iYPeriod2) AND (@ibk IS NULL OR @ibk <> 1 OR v.ibook = 1)), 0) AS md,
        ISNULL((SELECT SUM(v.mc) FROM voucher v WHERE v.ccode LIKE c.ccode + '%' AND (@iYPeriod1 IS NULL OR v.iYPeriod >= @iYPeriod1)
            AND (@iYPeriod2 IS NULL OR v.iYPeriod <= @iYPeriod2) AND (@ibk IS NULL OR @ibk <> 1 OR v.ibook = 1)), 0) AS mc
    FROM code c
    WHERE (@c_code1 IS NULL OR c.ccode >= @c_code1) AND (@c_code2 IS NULL OR c.ccode <= @c_code2 OR c.ccode LIKE @c_code2 + '%')
        AND (@n_jc1 IS NULL OR c.igrade >= @n_jc1) AND (@n_jc2 IS NULL OR c.igrade <= @n_jc2)
        AND (@isend IS NULL OR @isend <> 1 OR c.bend = 1) AND (@kmlx IS NULL OR c.cclass = @kmlx)
        AND (@iYPeriod1 IS NULL OR c.iyear IN (0, @iYPeriod1 / 100))) b
ORDER BY ccode
GO
CREATE PROCEDURE PROC_Bill_MSA @where nvarchar(4000) = NULL, @rAux nvarchar(1000) = NULL
AS
SELECT @rAux = ISNULL(', ' + NULLIF(@rAux, ''), '');
SELECT @where = ISNULL(@where, '');
EXEC ('SELECT iYPeriod, dbill_date, csign, ino_id, inid, cdigest, ccode' + @rAux + ', md, mc FROM voucher WHERE 1=1 ' + @where
    + ' ORDER BY iYPeriod, csign, ino_id, inid')
GO
CREATE PROCEDURE PROC_Bill_MAAS @cYPeriodBegin nvarchar(20) = NULL, @cYPeriodEnd nvarchar(20) = NULL, @ibook int = NULL,
    @rAux nvarchar(1000) = NULL, @where nvarchar(4000) = NULL
AS
SELECT @where = ' WHERE iYPeriod >= ' + ISNULL(@cYPeriodBegin, '0') + ' AND iYPeriod <= ' + ISNULL(@cYPeriodEnd, '999999') + ' '
    + CASE WHEN @ibook = 1 THEN 'AND ibook = 1 ' ELSE '' END + ' ' + ISNULL(@where, '');
EXEC ('SELECT ' + @rAux + ', SUM(md) AS md, SUM(mc) AS mc FROM voucher' + @where + ' GROUP BY ' + @rAux + ' ORDER BY ' + @rAux)
GO
CREATE PROCEDURE PROC_Bill_Profit @iYPeriod nvarchar(20) = NULL
AS
SELECT c.ccode, c.ccode_name,
    ISNULL(SUM(CASE WHEN v.iYPeriod = @iYPeriod THEN CASE WHEN c.idirection = '贷' THEN v.mc ELSE v.md END ELSE 0 END), 0) AS mPeriod,
    ISNULL(SUM(CASE WHEN c.idirection = '贷' THEN v.mc ELSE v.md END), 0) AS mYear
FROM code c LEFT JOIN voucher v ON v.ccode LIKE c.ccode + '%' AND v.ibook = 1
    AND v.iYPeriod >= @iYPeriod / 100 * 100 + 1 AND v.iYPeriod <= @iYPeriod
WHERE c.igrade = 1 AND c.ccode LIKE '6%' AND c.iyear IN (0, @iYPeriod / 100)
GROUP BY c.ccode, c.ccode_name, c.idirection
ORDER BY c.ccode
GO
CREATE PROCEDURE PROC_Bill_CashFlow @iYPeriod nvarchar(20) = NULL
AS
SELECT f.citemcode, f.citemname, f.cDirection,
    ISNULL(SUM(CASE WHEN t.iYPeriod = @iYPeriod THEN t.md - t.mc ELSE 0 END), 0) AS mPeriod,
    ISNULL(SUM(t.md - t.mc), 0) AS mYear
FROM cfitem f LEFT JOIN cashTable t ON t.cCashItem = f.citemcode
    AND t.iYPeriod >= @iYPeriod / 100 * 100 + 1 AND t.iYPeriod <= @iYPeriod
GROUP BY f.citemcode, f.citemname, f.cDirection
ORDER BY f.citemcode
GO
CREATE PROCEDURE PROC_Bill_AssetsAndLiabilities @iYPeriod nvarchar(20) = NULL
AS
DELETE FROM Bill_BalanceSheet WHERE iyperiod = @iYPeriod;
INSERT INTO Bill_BalanceSheet (iyperiod, assets, mAssYearBegin, mAssFinal, liabilities, mLiaYearBegin, mLiaFinal)
SELECT @iYPeriod, a.ccode_name, a.mYearBegin, a.mFinal, l.ccode_name, -l.mYearBegin, -l.mFinal
FROM (SELECT ROW_NUMBER() OVER (ORDER BY ccode) AS iseq FROM code WHERE igrade = 1 AND iyear IN (0, @iYPeriod / 100)) n
LEFT JOIN (SELECT ROW_NUMBER() OVER (ORDER BY c.ccode) AS iseq, c.ccode_name,
        ISNULL((SELECT SUM(CASE WHEN s.cbegind_c = '贷' THEN -s.mb ELSE s.mb END) FROM VouchSum s
            WHERE s.ccode = c.ccode AND s.iYPeriod = @iYPeriod / 100 * 100 + 1), 0) AS mYearBegin,
        ISNULL((SELECT SUM(CASE WHEN s.cbegind_c = '贷' THEN -s.mb ELSE s.mb END) FROM VouchSum s
            WHERE s.ccode = c.ccode AND s.iYPeriod = @iYPeriod), 0)
        + ISNULL((SELECT SUM(v.md - v.mc) FROM voucher v WHERE v.ccode LIKE c.ccode + '%' AND v.ibook = 1 AND v.iYPeriod = @iYPeriod), 0) AS mFinal
    FROM code c WHERE c.igrade = 1 AND c.ccode LIKE '1%' AND c.iyear IN (0, @iYPeriod / 100)) a ON a.iseq = n.iseq
LEFT JOIN (SELECT ROW_NUMBER() OVER (ORDER BY c.ccode) AS iseq, c.ccode_name,
        ISNULL((SELECT SUM(CASE WHEN s.cbegind_c = '贷' THEN -s.mb ELSE s.mb END) FROM VouchSum s
            WHERE s.ccode = c.ccode AND s.iYPeriod = @iYPeriod / 100 * 100 + 1), 0) AS mYearBegin,
        ISNULL((SELECT SUM(CASE WHEN s.cbegind_c = '贷' THEN -s.mb ELSE s.mb END) FROM VouchSum s
            WHERE s.ccode = c.ccode AND s.iYPeriod = @iYPeriod), 0)
        + ISNULL((SELECT SUM(v.md - v.mc) FROM voucher v WHERE v.ccode LIKE c.ccode + '%' AND v.ibook = 1 AND v.iYPeriod = @iYPeriod), 0) AS mFinal
    FROM code c WHERE c.igrade = 1 AND (c.ccode LIKE '2%' OR c.ccode LIKE '4%') AND c.iyear IN (0, @iYPeriod / 100)) l ON l.iseq = n.iseq
WHERE (a.iseq IS NOT NULL OR l.iseq IS NOT NULL) AND @iYPeriod IS NOT NULL
ORDER BY n.iseq;
SELECT assets, mAssYearBegin, mAssFinal, liabilities, mLiaYearBegin, mLiaFinal FROM Bill_BalanceSheet WHERE iyperiod = @iYPeriod ORDER BY iseq
GO
