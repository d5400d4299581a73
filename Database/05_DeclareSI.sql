-- Procedures and texts of part 005 TALTETRA.DeclareSI (SI3AApproval).
-- A 3A declaration (tblSI3AForm) belongs to the open period until a Complete gives it its ReportDate.
-- Its old and new totals (salary + allowances) make it an increase of employees (old 0), a decrease
-- (new 0) and/or a salary increase or decrease; a FromDate in an earlier month adjusts the amount
-- payable by the salary change x months x PaidRate / 100. SI, HI and UI count the same declarations.
DELIMITER //

CREATE PROCEDURE sp_SI3AApprovalList(IN LoginID INT)
BEGIN
  SELECT s.SI3AFormID, s.SI3AKind, e.FullName, s.SINO, s.BirthDay, s.OldSalary, s.OldPositionAllowance,
         s.OldSeniorVK, s.OldSenior, s.OldOther, s.NewSalary, s.NewPositionAllowance, s.NewSeniorVK,
         s.NewSenior, s.NewOther, s.FromDate, s.ToDate, s.PaidRate, p.PositionName, s.ReturnHICard,
         s.Content, s.IsConfirmed
  FROM tblSI3AForm s
  LEFT JOIN tblEmployee e ON e.EmployeeID = s.EmployeeID
  LEFT JOIN tblPosition p ON p.PositionID = e.PositionID
  WHERE s.ReportDate IS NULL
  ORDER BY s.SI3AKind, e.FullName;
END //

CREATE PROCEDURE sp_SI3AUpdate(IN SI3AFormID INT, IN OldSalary DECIMAL(18,0), IN OldPositionAllowance DECIMAL(18,0),
  IN OldSeniorVK DECIMAL(18,0), IN OldSenior DECIMAL(18,0), IN OldOther DECIMAL(18,0), IN NewSalary DECIMAL(18,0),
  IN NewPositionAllowance DECIMAL(18,0), IN NewSeniorVK DECIMAL(18,0), IN NewSenior DECIMAL(18,0),
  IN NewOther DECIMAL(18,0), IN FromDate DATETIME, IN ToDate DATETIME, IN PaidRate DECIMAL(5,2),
  IN IsConfirmed TINYINT(1), IN LoginID INT)
BEGIN
  UPDATE tblSI3AForm s SET s.OldSalary = OldSalary, s.OldPositionAllowance = OldPositionAllowance,
    s.OldSeniorVK = OldSeniorVK, s.OldSenior = OldSenior, s.OldOther = OldOther, s.NewSalary = NewSalary,
    s.NewPositionAllowance = NewPositionAllowance, s.NewSeniorVK = NewSeniorVK, s.NewSenior = NewSenior,
    s.NewOther = NewOther, s.FromDate = FromDate, s.ToDate = ToDate, s.PaidRate = PaidRate,
    s.IsConfirmed = IsConfirmed
  WHERE s.SI3AFormID = SI3AFormID;
END //

CREATE PROCEDURE sp_SI3ADelete(IN SI3AFormID INT, IN LoginID INT)
BEGIN
  DELETE FROM tblSI3AForm WHERE tblSI3AForm.SI3AFormID = SI3AFormID;
END //

-- The newest summary; zeros and no key while there is none, so the first save inserts one.
CREATE PROCEDURE sp_SIGetLastSummary(IN LoginID INT)
BEGIN
  SELECT l.SummarySI_ID, COALESCE(l.SI_Num_Current, 0) AS SI_Num_Current,
         COALESCE(l.SI_Sal_Current, 0) AS SI_Sal_Current, COALESCE(l.SI_PaidAmount_Current, 0) AS SI_PaidAmount_Current,
         COALESCE(l.HI_Num_Current, 0) AS HI_Num_Current, COALESCE(l.HI_Sal_Current, 0) AS HI_Sal_Current,
         COALESCE(l.HI_PaidAmount_Current, 0) AS HI_PaidAmount_Current, COALESCE(l.UI_Num_Current, 0) AS UI_Num_Current,
         COALESCE(l.UI_Sal_Current, 0) AS UI_Sal_Current, COALESCE(l.UI_PaidAmount_Current, 0) AS UI_PaidAmount_Current
  FROM (SELECT 1 AS One) d
  LEFT JOIN (SELECT * FROM tblSISummary ORDER BY SummarySI_ID DESC LIMIT 1) l ON 1 = 1;
END //

CREATE PROCEDURE sp_SIGetLastSummary_Save(IN SummarySI_ID INT, IN SI_Num_Current INT, IN SI_Sal_Current DECIMAL(18,0),
  IN SI_PaidAmount_Current DECIMAL(18,2), IN HI_Num_Current INT, IN HI_Sal_Current DECIMAL(18,0),
  IN HI_PaidAmount_Current DECIMAL(18,2), IN UI_Num_Current INT, IN UI_Sal_Current DECIMAL(18,0),
  IN UI_PaidAmount_Current DECIMAL(18,2), IN LoginID INT)
BEGIN
  IF SummarySI_ID IS NULL THEN
    INSERT INTO tblSISummary (SI_Num_Current, SI_Sal_Current, SI_PaidAmount_Current, HI_Num_Current, HI_Sal_Current,
      HI_PaidAmount_Current, UI_Num_Current, UI_Sal_Current, UI_PaidAmount_Current)
    VALUES (SI_Num_Current, SI_Sal_Current, SI_PaidAmount_Current, HI_Num_Current, HI_Sal_Current,
      HI_PaidAmount_Current, UI_Num_Current, UI_Sal_Current, UI_PaidAmount_Current);
  ELSE
    UPDATE tblSISummary s SET s.SI_Num_Current = SI_Num_Current, s.SI_Sal_Current = SI_Sal_Current,
      s.SI_PaidAmount_Current = SI_PaidAmount_Current, s.HI_Num_Current = HI_Num_Current,
      s.HI_Sal_Current = HI_Sal_Current, s.HI_PaidAmount_Current = HI_PaidAmount_Current,
      s.UI_Num_Current = UI_Num_Current, s.UI_Sal_Current = UI_Sal_Current,
      s.UI_PaidAmount_Current = UI_PaidAmount_Current
    WHERE s.SummarySI_ID = SummarySI_ID;
  END IF;
END //

CREATE PROCEDURE sp_SIGetLastDeclareDate(IN LoginID INT)
BEGIN
  SELECT COALESCE(MAX(s.DeclareDate), CAST('1900-01-01' AS DATETIME)) AS LastDeclareDate FROM tblSISummary s;
END //

CREATE PROCEDURE sp_SIGetInsurancePercentage()
BEGIN
  SELECT p.SI, p.HI, p.UI FROM tblSIPercentage p;
END //

-- The confirmed declarations of the open period that start by CurrentDate.
CREATE PROCEDURE sp_SIProcessGeneralSummary(IN CurrentDate DATETIME, IN LoginID INT)
BEGIN
  SELECT a.Num_Inc AS SI_Num_Inc, a.Num_Dec AS SI_Num_Dec, a.Sal_Inc AS SI_Sal_Inc, a.Sal_Dec AS SI_Sal_Dec,
         a.Adj_Inc AS SI_Adj_Inc, a.Adj_Dec AS SI_Adj_Dec,
         a.Num_Inc AS HI_Num_Inc, a.Num_Dec AS HI_Num_Dec, a.Sal_Inc AS HI_Sal_Inc, a.Sal_Dec AS HI_Sal_Dec,
         a.Adj_Inc AS HI_Adj_Inc, a.Adj_Dec AS HI_Adj_Dec,
         a.Num_Inc AS UI_Num_Inc, a.Num_Dec AS UI_Num_Dec, a.Sal_Inc AS UI_Sal_Inc, a.Sal_Dec AS UI_Sal_Dec,
         a.Adj_Inc AS UI_Adj_Inc, a.Adj_Dec AS UI_Adj_Dec
  FROM (SELECT COUNT(CASE WHEN f.OldTotal = 0 AND f.NewTotal > 0 THEN 1 END) AS Num_Inc,
               COUNT(CASE WHEN f.OldTotal > 0 AND f.NewTotal = 0 THEN 1 END) AS Num_Dec,
               COALESCE(SUM(GREATEST(f.NewTotal - f.OldTotal, 0)), 0) AS Sal_Inc,
               COALESCE(SUM(GREATEST(f.OldTotal - f.NewTotal, 0)), 0) AS Sal_Dec,
               COALESCE(ROUND(SUM(GREATEST(f.NewTotal - f.OldTotal, 0) * f.Months * f.PaidRate / 100)), 0) AS Adj_Inc,
               COALESCE(ROUND(SUM(GREATEST(f.OldTotal - f.NewTotal, 0) * f.Months * f.PaidRate / 100)), 0) AS Adj_Dec
        FROM (SELECT s.OldSalary + s.OldPositionAllowance + s.OldSeniorVK + s.OldSenior + s.OldOther AS OldTotal,
                     s.NewSalary + s.NewPositionAllowance + s.NewSeniorVK + s.NewSenior + s.NewOther AS NewTotal,
                     s.PaidRate, PERIOD_DIFF(EXTRACT(YEAR_MONTH FROM CurrentDate), EXTRACT(YEAR_MONTH FROM s.FromDate)) AS Months
              FROM tblSI3AForm s
              WHERE s.IsConfirmed = 1 AND s.ReportDate IS NULL AND s.FromDate <= CurrentDate) f) a;
END //

-- Closes the period at DeclareDate: the new summary is the last one plus the period's increases less
-- its decreases, paid at the insurance percentages; its declarations leave the open period.
CREATE PROCEDURE sp_SICompleteReportData(IN LoginID INT, IN DeclareDate DATETIME)
BEGIN
  DECLARE NumNet INT;
  DECLARE SalNet DECIMAL(18,0);
  SELECT COALESCE(SUM(CASE WHEN f.OldTotal = 0 AND f.NewTotal > 0 THEN 1 WHEN f.OldTotal > 0 AND f.NewTotal = 0 THEN -1 ELSE 0 END), 0),
         COALESCE(SUM(f.NewTotal - f.OldTotal), 0) INTO NumNet, SalNet
  FROM (SELECT s.OldSalary + s.OldPositionAllowance + s.OldSeniorVK + s.OldSenior + s.OldOther AS OldTotal,
               s.NewSalary + s.NewPositionAllowance + s.NewSeniorVK + s.NewSenior + s.NewOther AS NewTotal
        FROM tblSI3AForm s
        WHERE s.IsConfirmed = 1 AND s.ReportDate IS NULL AND s.FromDate <= DeclareDate) f;
  INSERT INTO tblSISummary (DeclareDate, SI_Num_Current, SI_Sal_Current, SI_PaidAmount_Current, HI_Num_Current,
    HI_Sal_Current, HI_PaidAmount_Current, UI_Num_Current, UI_Sal_Current, UI_PaidAmount_Current)
  SELECT DeclareDate, COALESCE(l.SI_Num_Current, 0) + NumNet, COALESCE(l.SI_Sal_Current, 0) + SalNet,
         (COALESCE(l.SI_Sal_Current, 0) + SalNet) * p.SI / 100, COALESCE(l.HI_Num_Current, 0) + NumNet,
         COALESCE(l.HI_Sal_Current, 0) + SalNet, (COALESCE(l.HI_Sal_Current, 0) + SalNet) * p.HI / 100,
         COALESCE(l.UI_Num_Current, 0) + NumNet, COALESCE(l.UI_Sal_Current, 0) + SalNet,
         (COALESCE(l.UI_Sal_Current, 0) + SalNet) * p.UI / 100
  FROM tblSIPercentage p
  LEFT JOIN (SELECT * FROM tblSISummary ORDER BY SummarySI_ID DESC LIMIT 1) l ON 1 = 1;
  UPDATE tblSI3AForm s SET s.ReportDate = DeclareDate
  WHERE s.IsConfirmed = 1 AND s.ReportDate IS NULL AND s.FromDate <= DeclareDate;
END //

DELIMITER ;

-- Employee shares of the insurances, in percent.
INSERT INTO tblSIPercentage (SI, HI, UI) VALUES (8, 1.5, 1);

INSERT IGNORE INTO tblUIMessage (MessageKey, LanguageID, MessageText) VALUES
('WARNING_COMPLETE_SI', 0, 'The period will be closed for the report date. Continue?'),
('DATA_PROCESSED_SUCCESSFULLY', 0, 'The data has been processed.'),
('SIDeclareDateError', 0, 'The report date must not be before the last declaration date.'),
('MunDSI', 0, 'Social insurance'),
('MunDSI010', 0, 'SI 3A approval'),
('btnConfirmAll', 0, 'Confirm all'),
('btnProcess', 0, 'Process'),
('btnComplete', 0, 'Complete'),
('grbGeneralSummary', 0, 'General summary'),
('lblReportDate', 0, 'Report date:'),
('lblThisTermRaise', 0, 'A - This period:'),
('lblFinalTermSummary', 0, 'B - End of period:'),
('lblSI', 0, 'SI'),
('lblHI', 0, 'HI'),
('lblUI', 0, 'UI'),
('lblLabourInc', 0, '1 - Employees:'),
('lblLabourInc_S', 0, '1 - Employees:'),
('lblSalBudget', 0, '2 - Salary fund:'),
('lblSalBudget_S', 0, '2 - Salary fund:'),
('lblPaidAmount', 0, '3 - Amount payable:'),
('lblPaidAmount_S', 0, '3 - Amount payable:'),
('lblAdjPaidAmount', 0, '4 - Adjustment payable:'),
('lblSI_Inc', 0, 'Increase'),
('lblSI_Dec', 0, 'Decrease'),
('lblSI_Last', 0, 'Last period'),
('lblSI_Current', 0, 'This period'),
('lblHI_Inc', 0, 'Increase'),
('lblHI_Dec', 0, 'Decrease'),
('lblHI_Last', 0, 'Last period'),
('lblHI_Current', 0, 'This period'),
('lblUI_Inc', 0, 'Increase'),
('lblUI_Dec', 0, 'Decrease'),
('lblUI_Last', 0, 'Last period'),
('lblUI_Current', 0, 'This period'),
('colSI3AKind', 0, 'Kind'),
('colFullName', 0, 'Full name'),
('colSINO', 0, 'SI no.'),
('colBirthDay', 0, 'Birthday'),
('colOldSalary', 0, 'Old salary'),
('colOldPositionAllowance', 0, 'Old position allowance'),
('colOldSeniorVK', 0, 'Old over-grade seniority'),
('colOldSenior', 0, 'Old seniority'),
('colOldOther', 0, 'Old other'),
('colNewSalary', 0, 'New salary'),
('colNewPositionAllowance', 0, 'New position allowance'),
('colNewSeniorVK', 0, 'New over-grade seniority'),
('colNewSenior', 0, 'New seniority'),
('colNewOther', 0, 'New other'),
('colFromDate', 0, 'From date'),
('colToDate', 0, 'To date'),
('colPaidRate', 0, 'Paid rate (%)'),
('colPositionName', 0, 'Position'),
('colReturnHICard', 0, 'HI card returned'),
('colContent', 0, 'Content'),
('colIsConfirmed', 0, 'Confirmed');
