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

-- ===== G. Numbering, look-ups and financial reports =====
-- Counters: the last number handed out per document type (sp_GetID), per period and voucher type (sp_GetVouchID),
-- per unique-number type (GetUnique).
-- PROC_Bill_Balance, account balance table: per account of code within the filters, opening balance mb (VouchSum of @iYPeriod1),
-- debits md and credits mc of the voucher lines on it and its sub accounts over @iYPeriod1..@iYPeriod2
-- (booked ones only when @ibk = 1), closing me = mb + md - mc; balances debit-positive.
-- PROC_Bill_MSA, multi-auxiliary detail: the voucher lines matching @where (conditions, " and ..."), with the columns listed in @rAux.
-- PROC_Bill_MAAS, multi-auxiliary summary: debit and credit totals of the voucher lines of cYPeriodBegin..cYPeriodEnd (booked ones only
-- when @ibook = 1) matching @where, per value of the columns listed in @rAux.
-- PROC_Bill_Profit, profit statement: per first-level profit and loss account (class 6 of the chart of accounts), the booked amount on
-- its side in @iYPeriod (mPeriod) and from the first period of that year to @iYPeriod (mYear): credits for the income
-- accounts 60-63, debits for the expense accounts 64-69.
-- PROC_Bill_CashFlow, cash flow statement: per cash flow item of cfitem, the net cash in (md - mc of its cashTable lines; out is negative)
-- in @iYPeriod (mPeriod) and from the first period of that year to @iYPeriod (mYear).
-- PROC_Bill_AssetsAndLiabilities, balance sheet of @iYPeriod, kept in Bill_BalanceSheet (iyperiod, iseq): the first-level asset accounts (class 1) beside
-- the liability and equity accounts (classes 2 and 4), row by row; year begin = VouchSum opening of the first period of the year,
-- final = VouchSum opening of @iYPeriod plus its booked voucher lines; liabilities and equity shown credit-positive.
CREATE TABLE MaxID (
    cVouchType nvarchar(50) PRIMARY KEY,
    imaxId int
)
GO
CREATE TABLE MaxVouchID (
    iYPeroid nvarchar(20),
    csign nvarchar(50),
    imaxId int,
    PRIMARY KEY (iYPeroid, csign)
)
GO
CREATE TABLE UniqueCode (
    type int PRIMARY KEY,
    cvalue int
)
GO
CREATE PROCEDURE sp_GetID @cVouchType nvarchar(50) = NULL, @iAmount int = 1, @imaxId int = NULL OUTPUT
AS
UPDATE MaxID SET imaxId = imaxId + @iAmount WHERE cVouchType = @cVouchType;
INSERT INTO MaxID (cVouchType, imaxId) SELECT @cVouchType, @iAmount WHERE NOT EXISTS (SELECT 1 FROM MaxID WHERE cVouchType = @cVouchType);
SELECT @imaxId = imaxId FROM MaxID WHERE cVouchType = @cVouchType
GO
CREATE PROCEDURE sp_GetVouchID @iYPeroid nvarchar(20) = NULL, @csign nvarchar(50) = NULL, @iAmount int = 1, @imaxId int = NULL OUTPUT
AS
UPDATE MaxVouchID SET imaxId = imaxId + @iAmount WHERE iYPeroid = @iYPeroid AND csign = @csign;
INSERT INTO MaxVouchID (iYPeroid, csign, imaxId) SELECT @iYPeroid, @csign, @iAmount
WHERE NOT EXISTS (SELECT 1 FROM MaxVouchID WHERE iYPeroid = @iYPeroid AND csign = @csign);
SELECT @imaxId = imaxId FROM MaxVouchID WHERE iYPeroid = @iYPeroid AND csign = @csign
GO
CREATE PROCEDURE GetUnique @type int = NULL, @cvalue int = NULL OUTPUT
AS
UPDATE UniqueCode SET cvalue = cvalue + 1 WHERE type = @type;
INSERT INTO UniqueCode (type, cvalue) SELECT @type, 1 WHERE NOT EXISTS (SELECT 1 FROM UniqueCode WHERE type = @type);
SELECT @cvalue = cvalue FROM UniqueCode WHERE type = @type
GO
CREATE PROCEDURE PROC_Bill_Balance @iYPeriod1 nvarchar(20) = NULL, @iYPeriod2 nvarchar(20) = NULL, @ibk int = NULL,
    @c_code1 nvarchar(50) = NULL, @c_code2 nvarchar(50) = NULL, @n_jc1 int = NULL, @n_jc2 int = NULL, @isend int = NULL,
    @kmlx nvarchar(50) = NULL
AS
SELECT ccode, ccode_name, igrade, mb, md, mc, mb + md - mc AS me
FROM (SELECT c.ccode, c.ccode_name, c.igrade,
        ISNULL((SELECT SUM(s.mb) FROM VouchSum s WHERE s.ccode = c.ccode AND s.iYPeriod = @iYPeriod1), 0) AS mb,
        ISNULL((SELECT SUM(v.md) FROM voucher v WHERE v.ccode LIKE c.ccode + '%' AND (@iYPeriod1 IS NULL OR v.iYPeriod >= @iYPeriod1)
            AND (@iYPeriod2 IS NULL OR v.iYPeriod <= @iYPeriod2) AND (@ibk IS NULL OR @ibk <> 1 OR v.ibook = 1)), 0) AS md,
        ISNULL((SELECT SUM(v.mc) FROM voucher v WHERE v.ccode LIKE c.ccode + '%' AND (@iYPeriod1 IS NULL OR v.iYPeriod >= @iYPeriod1)
            AND (@iYPeriod2 IS NULL OR v.iYPeriod <= @iYPeriod2) AND (@ibk IS NULL OR @ibk <> 1 OR v.ibook = 1)), 0) AS mc
    FROM code c
    WHERE (@c_code1 IS NULL OR c.ccode >= @c_code1) AND (@c_code2 IS NULL OR c.ccode <= @c_code2 OR c.ccode LIKE @c_code2 + '%')
        AND (@n_jc1 IS NULL OR c.igrade >= @n_jc1) AND (@n_jc2 IS NULL OR c.igrade <= @n_jc2)
        AND (@isend IS NULL OR @isend <> 1 OR c.bend = 1) AND (@kmlx IS NULL OR c.cclass = @kmlx)) b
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
    ISNULL(SUM(CASE WHEN v.iYPeriod = @iYPeriod THEN CASE WHEN c.ccode < '64' THEN v.mc ELSE v.md END ELSE 0 END), 0) AS mPeriod,
    ISNULL(SUM(CASE WHEN c.ccode < '64' THEN v.mc ELSE v.md END), 0) AS mYear
FROM code c LEFT JOIN voucher v ON v.ccode LIKE c.ccode + '%' AND v.ibook = 1
    AND v.iYPeriod >= @iYPeriod / 100 * 100 + 1 AND v.iYPeriod <= @iYPeriod
WHERE c.igrade = 1 AND c.ccode LIKE '6%'
GROUP BY c.ccode, c.ccode_name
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
INSERT INTO Bill_BalanceSheet (iyperiod, iseq, assets, mAssYearBegin, mAssFinal, liabilities, mLiaYearBegin, mLiaFinal)
SELECT @iYPeriod, n.iseq, a.ccode_name, a.mYearBegin, a.mFinal, l.ccode_name, -l.mYearBegin, -l.mFinal
FROM (SELECT ROW_NUMBER() OVER (ORDER BY ccode) AS iseq FROM code WHERE igrade = 1) n
LEFT JOIN (SELECT ROW_NUMBER() OVER (ORDER BY c.ccode) AS iseq, c.ccode_name,
        ISNULL((SELECT SUM(s.mb) FROM VouchSum s WHERE s.ccode = c.ccode AND s.iYPeriod = @iYPeriod / 100 * 100 + 1), 0) AS mYearBegin,
        ISNULL((SELECT SUM(s.mb) FROM VouchSum s WHERE s.ccode = c.ccode AND s.iYPeriod = @iYPeriod), 0)
        + ISNULL((SELECT SUM(v.md - v.mc) FROM voucher v WHERE v.ccode LIKE c.ccode + '%' AND v.ibook = 1 AND v.iYPeriod = @iYPeriod), 0) AS mFinal
    FROM code c WHERE c.igrade = 1 AND c.ccode LIKE '1%') a ON a.iseq = n.iseq
LEFT JOIN (SELECT ROW_NUMBER() OVER (ORDER BY c.ccode) AS iseq, c.ccode_name,
        ISNULL((SELECT SUM(s.mb) FROM VouchSum s WHERE s.ccode = c.ccode AND s.iYPeriod = @iYPeriod / 100 * 100 + 1), 0) AS mYearBegin,
        ISNULL((SELECT SUM(s.mb) FROM VouchSum s WHERE s.ccode = c.ccode AND s.iYPeriod = @iYPeriod), 0)
        + ISNULL((SELECT SUM(v.md - v.mc) FROM voucher v WHERE v.ccode LIKE c.ccode + '%' AND v.ibook = 1 AND v.iYPeriod = @iYPeriod), 0) AS mFinal
    FROM code c WHERE c.igrade = 1 AND (c.ccode LIKE '2%' OR c.ccode LIKE '4%')) l ON l.iseq = n.iseq
WHERE a.iseq IS NOT NULL OR l.iseq IS NOT NULL;
SELECT assets, mAssYearBegin, mAssFinal, liabilities, mLiaYearBegin, mLiaFinal FROM Bill_BalanceSheet WHERE iyperiod = @iYPeriod ORDER BY iseq
GO
