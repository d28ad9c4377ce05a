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
    @mBasePay decimal(18,2) = NULL, @mSubsidy decimal(18,2) = NULL, @mBonus decimal(18,2) = NULL, @mReimbursement decimal(18,2) = NULL,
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
    @mBasePay decimal(18,2) = NULL, @mSubsidy decimal(18,2) = NULL, @mBonus decimal(18,2) = NULL, @mReimbursement decimal(18,2) = NULL,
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
