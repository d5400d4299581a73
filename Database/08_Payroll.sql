-- Procedures of TALTETRA.Payroll (adjustments, allowances, salary calculation and salary lock), and
-- the texts of its screens. -1 (or NULL) in a department, section, group or employee filter means all.
DELIMITER //

-- Adjustment
CREATE PROCEDURE PR_IrregularIncome_List()
BEGIN
  SELECT i.IncomeID, i.Description FROM tblIrregularIncome i ORDER BY i.IncomeID;
END //

CREATE PROCEDURE PR_Emp_Adjustment_List(IN Term INT, IN Month INT, IN Year INT, IN LoginID INT)
BEGIN
  SELECT a.EmpAdjustmentID, a.EmployeeID, e.FullName, e.DepartmentID, e.SectionID, e.GroupID, a.IncomeID,
    a.ByAmount, a.Amount, a.SalaryPercent, a.IsTax, a.Remark
  FROM tblEmpAdjustment a JOIN tblEmployee e ON e.EmployeeID = a.EmployeeID
  WHERE a.SalaryTerm = Term AND a.Month = Month AND a.Year = Year
  ORDER BY a.EmployeeID, a.EmpAdjustmentID;
END //

CREATE PROCEDURE PR_Emp_Adjustment_Insert(IN EmployeeID VARCHAR(20), IN LoginID INT, IN Month INT, IN Year INT,
  IN SalaryTerm INT, IN IncomeID INT, IN ByAmount TINYINT(1), IN Amount DECIMAL(18,2), IN SalaryPercent DECIMAL(18,2),
  IN IsTax TINYINT(1), IN Remark VARCHAR(200), OUT p_RetVal INT)
BEGIN
  INSERT INTO tblEmpAdjustment (EmployeeID, Month, Year, SalaryTerm, IncomeID, ByAmount, Amount, SalaryPercent, IsTax, Remark)
  VALUES (EmployeeID, Month, Year, IFNULL(SalaryTerm, 0), IncomeID, ByAmount, Amount, SalaryPercent, IsTax, Remark);
  SET p_RetVal = LAST_INSERT_ID();
END //

CREATE PROCEDURE PR_Emp_Adjustment_Update(IN EmpAdjustmentID INT, IN EmployeeID VARCHAR(20), IN LoginID INT,
  IN Month INT, IN Year INT, IN IncomeID INT, IN ByAmount TINYINT(1), IN Amount DECIMAL(18,2),
  IN SalaryPercent DECIMAL(18,2), IN IsTax TINYINT(1), IN Remark VARCHAR(200))
BEGIN
  UPDATE tblEmpAdjustment a SET a.EmployeeID = EmployeeID, a.Month = Month, a.Year = Year, a.IncomeID = IncomeID,
    a.ByAmount = ByAmount, a.Amount = Amount, a.SalaryPercent = SalaryPercent, a.IsTax = IsTax, a.Remark = Remark
  WHERE a.EmpAdjustmentID = EmpAdjustmentID;
END //

CREATE PROCEDURE PR_Emp_Adjustment_Delete(IN EmpAdjustmentID INT, IN LoginID INT)
BEGIN
  DELETE FROM tblEmpAdjustment WHERE tblEmpAdjustment.EmpAdjustmentID = EmpAdjustmentID;
END //

-- Allowance
CREATE PROCEDURE PR_AllowanceSetting_List(IN LoginID INT)
BEGIN
  SELECT s.AllowanceID, s.AllowanceCode, s.AllowanceName, s.AllowanceName AS Description, s.DefaultAmount,
    r.Description AS FormulaExplain, s.ForSalary, s.Taxable, s.Customize, s.AllowanceRuleID
  FROM tblAllowanceSetting s LEFT JOIN tblAllowanceRule r ON r.AllowanceRuleID = s.AllowanceRuleID
  ORDER BY s.AllowanceCode;
END //

CREATE PROCEDURE PR_EmployeeAllowance_List(IN LoginID INT)
BEGIN
  SELECT a.EmployeeID, e.FullName, a.AllowanceID, s.AllowanceCode, s.AllowanceName, s.Taxable, s.Customize,
    s.DefaultAmount, a.ReceiveAmount, s.ForSalary, s.AllowanceRuleID, s.AllowanceName AS Description,
    r.Description AS FormulaExplain
  FROM tblEmployeeAllowance a
  JOIN tblEmployee e ON e.EmployeeID = a.EmployeeID
  JOIN tblAllowanceSetting s ON s.AllowanceID = a.AllowanceID
  LEFT JOIN tblAllowanceRule r ON r.AllowanceRuleID = s.AllowanceRuleID
  ORDER BY a.EmployeeID, s.AllowanceCode;
END //

CREATE PROCEDURE PR_EmployeeAllowance_Insert(IN EmployeeID VARCHAR(20), IN LoginID INT, IN ReceiveAmount DECIMAL(18,2),
  IN AllowanceID INT)
BEGIN
  INSERT INTO tblEmployeeAllowance (EmployeeID, AllowanceID, ReceiveAmount) VALUES (EmployeeID, AllowanceID, ReceiveAmount)
  ON DUPLICATE KEY UPDATE tblEmployeeAllowance.ReceiveAmount = ReceiveAmount;
END //

CREATE PROCEDURE PR_EmployeeAllowance_Delete(IN EmployeeID VARCHAR(20), IN LoginID INT, IN AllowanceID INT)
BEGIN
  DELETE FROM tblEmployeeAllowance
  WHERE tblEmployeeAllowance.EmployeeID = EmployeeID AND tblEmployeeAllowance.AllowanceID = AllowanceID;
END //

-- SalaryCalculation: the terms a 13th-month salary can be paid in.
CREATE PROCEDURE sp_SalaryTermList(IN LoginID INT)
BEGIN
  SELECT 1 AS SalaryTermID UNION ALL SELECT 2;
END //

-- Calculates the month's payroll of the employees of the filters who are in service in the salary
-- period, into tblPayroll; returns -1 (and calculates nothing) when the month is locked. The salary is
-- the employee's last salary (tblSalaryHistory) from before the period's end; an employee with none
-- is recorded in tblSalCalError instead. Pay = salary + allowances + the month's adjustments (an
-- amount, or a percent of the salary) + overtime + the 13th-month salary when asked (the salary times
-- the months of service in the year up to the review date, / 12). Overtime: the hours of each day's
-- attendance (tblCheckTime) inside the bands of tblOvertimeSetting for the day's type, at the band's
-- rate (%) of the hourly salary (the salary / 208, 26 days of 8 hours). The employee's insurances
-- (tblEmployeeInsurance) are deducted at the rates of tblSIPercentage; the income tax is taken from the
-- tax brackets (tblTaxSetting) in effect: the bracket's progressive amount plus its percent of the
-- taxable income above the bracket's start (none for a non-taxable employee, tblEmployeeBank).
CREATE PROCEDURE SALCAL(IN Month INT, IN Year INT, IN DepartmentID INT, IN SectionID INT, IN GroupID INT,
  IN EmployeeID VARCHAR(20), IN LoginID INT, IN IsSal13Calculate TINYINT(1), IN SalReviewDate DATETIME,
  IN Sal13Time INT, IN ReCalIns TINYINT(1), OUT RETURN_VALUE INT)
BEGIN
  DECLARE vFrom, vTo, vTaxDate DATETIME;
  DECLARE vSI, vHI, vUI DECIMAL(5,2);
  IF EXISTS (SELECT 1 FROM tblSalaryLock l WHERE l.Month = Month AND l.Year = Year) THEN
    SET RETURN_VALUE = -1;
  ELSE
    CALL Get_SalaryPeriod(Month, Year, vFrom, vTo);
    SELECT p.SI, p.HI, p.UI INTO vSI, vHI, vUI FROM tblSIPercentage p LIMIT 1;
    SELECT MAX(t.EffectDate) INTO vTaxDate FROM tblTaxSetting t WHERE t.EffectDate <= vTo;

    DELETE p FROM tblPayroll p JOIN tblEmployee e ON e.EmployeeID = p.EmployeeID
    WHERE p.Month = Month AND p.Year = Year AND IFNULL(DepartmentID, -1) IN (-1, e.DepartmentID)
      AND IFNULL(SectionID, -1) IN (-1, e.SectionID) AND IFNULL(GroupID, -1) IN (-1, e.GroupID)
      AND IFNULL(EmployeeID, '-1') IN ('-1', e.EmployeeID);
    DELETE c FROM tblSalCalError c JOIN tblEmployee e ON e.EmployeeID = c.EmployeeID
    WHERE c.Month = Month AND c.Year = Year AND IFNULL(DepartmentID, -1) IN (-1, e.DepartmentID)
      AND IFNULL(SectionID, -1) IN (-1, e.SectionID) AND IFNULL(GroupID, -1) IN (-1, e.GroupID)
      AND IFNULL(EmployeeID, '-1') IN ('-1', e.EmployeeID);

    INSERT INTO tblSalCalError (EmployeeID, Month, Year, ErrorDescription)
    SELECT e.EmployeeID, Month, Year, 'No salary before the end of the salary period'
    FROM tblEmployee e
    WHERE IFNULL(DepartmentID, -1) IN (-1, e.DepartmentID) AND IFNULL(SectionID, -1) IN (-1, e.SectionID)
      AND IFNULL(GroupID, -1) IN (-1, e.GroupID) AND IFNULL(EmployeeID, '-1') IN ('-1', e.EmployeeID)
      AND e.HireDate <= vTo AND (e.TerminateDate IS NULL OR e.TerminateDate >= vFrom)
      AND NOT EXISTS (SELECT 1 FROM tblSalaryHistory s WHERE s.EmployeeID = e.EmployeeID AND s.SalaryDate <= vTo);

    INSERT INTO tblPayroll (EmployeeID, Month, Year, BasicSalary, Allowance, Adjustment, Overtime, Salary13,
      GrossIncome, SocialIns, HealthIns, UnemployedIns, TaxableIncome, IncomeTax, NetIncome)
    SELECT z.EmployeeID, Month, Year, z.Salary, z.Allowance, z.Adjustment, z.Overtime, z.Salary13, z.Gross,
      z.SocialIns, z.HealthIns, z.UnemployedIns, z.Taxable, z.Tax,
      z.Gross - z.SocialIns - z.HealthIns - z.UnemployedIns - z.Tax
    FROM (SELECT y.*, CASE WHEN y.NonTaxable = 1 THEN 0 ELSE IFNULL(
              (SELECT t.ProgressiveAmount + (y.Taxable - t.IncomeFrom) * t.TaxPercent / 100 FROM tblTaxSetting t
               WHERE t.EffectDate = vTaxDate AND y.Taxable > t.IncomeFrom AND y.Taxable <= t.IncomeTo
               ORDER BY t.IncomeFrom LIMIT 1), 0) END AS Tax
          FROM (SELECT x.*, x.Salary + x.Allowance + x.Adjustment + x.Overtime + x.Salary13 AS Gross,
                  GREATEST(0, x.Salary + x.TaxAllowance + x.TaxAdjustment + x.Overtime + x.Salary13
                    - x.SocialIns - x.HealthIns - x.UnemployedIns) AS Taxable
                FROM (SELECT e.EmployeeID, s.Salary, IFNULL(b.NonTaxable, 0) AS NonTaxable,
                        (SELECT IFNULL(SUM(a.ReceiveAmount), 0) FROM tblEmployeeAllowance a
                         JOIN tblAllowanceSetting g ON g.AllowanceID = a.AllowanceID
                         WHERE a.EmployeeID = e.EmployeeID AND g.ForSalary = 1) AS Allowance,
                        (SELECT IFNULL(SUM(a.ReceiveAmount), 0) FROM tblEmployeeAllowance a
                         JOIN tblAllowanceSetting g ON g.AllowanceID = a.AllowanceID
                         WHERE a.EmployeeID = e.EmployeeID AND g.ForSalary = 1 AND g.Taxable = 1) AS TaxAllowance,
                        (SELECT IFNULL(SUM(IF(a.ByAmount, a.Amount, s.Salary * a.SalaryPercent / 100)), 0)
                         FROM tblEmpAdjustment a
                         WHERE a.EmployeeID = e.EmployeeID AND a.Month = Month AND a.Year = Year AND a.SalaryTerm = 0) AS Adjustment,
                        (SELECT IFNULL(SUM(IF(a.ByAmount, a.Amount, s.Salary * a.SalaryPercent / 100)), 0)
                         FROM tblEmpAdjustment a
                         WHERE a.EmployeeID = e.EmployeeID AND a.Month = Month AND a.Year = Year AND a.SalaryTerm = 0
                           AND a.IsTax = 1) AS TaxAdjustment,
                        (SELECT IFNULL(SUM(GREATEST(0, TIMESTAMPDIFF(MINUTE,
                           GREATEST(c.AttStart, DATE(c.AttDate) + INTERVAL TIME_TO_SEC(o.OvFrom) SECOND),
                           LEAST(c.AttEnd, DATE(c.AttDate) + INTERVAL TIME_TO_SEC(o.OvTo) SECOND
                             + INTERVAL (TIME(o.OvTo) <= TIME(o.OvFrom)) DAY))) * o.OvValue / 100), 0) / 60 * s.Salary / 208
                         FROM tblCheckTime c JOIN tblOvertimeSetting o ON o.DayType = c.HolidayStatus
                         WHERE c.EmployeeID = e.EmployeeID AND c.AttDate BETWEEN vFrom AND vTo) AS Overtime,
                        IF(IsSal13Calculate, s.Salary * LEAST(12, GREATEST(0, TIMESTAMPDIFF(MONTH,
                          GREATEST(e.HireDate, MAKEDATE(Year, 1)), IFNULL(SalReviewDate, vTo) + INTERVAL 1 DAY))) / 12, 0) AS Salary13,
                        IF(i.Emp_SocialInsurance, s.Salary * IFNULL(vSI, 0) / 100, 0) AS SocialIns,
                        IF(i.Emp_HealthInsurance, s.Salary * IFNULL(vHI, 0) / 100, 0) AS HealthIns,
                        IF(i.Emp_UnemployedInsurance, s.Salary * IFNULL(vUI, 0) / 100, 0) AS UnemployedIns
                      FROM tblEmployee e
                      JOIN tblSalaryHistory s ON s.SalaryHistoryID = (SELECT h.SalaryHistoryID FROM tblSalaryHistory h
                        WHERE h.EmployeeID = e.EmployeeID AND h.SalaryDate <= vTo
                        ORDER BY h.SalaryDate DESC, h.SalaryHistoryID DESC LIMIT 1)
                      LEFT JOIN tblEmployeeBank b ON b.EmployeeID = e.EmployeeID
                      LEFT JOIN tblEmployeeInsurance i ON i.EmployeeID = e.EmployeeID
                      WHERE IFNULL(DepartmentID, -1) IN (-1, e.DepartmentID) AND IFNULL(SectionID, -1) IN (-1, e.SectionID)
                        AND IFNULL(GroupID, -1) IN (-1, e.GroupID) AND IFNULL(EmployeeID, '-1') IN ('-1', e.EmployeeID)
                        AND e.HireDate <= vTo AND (e.TerminateDate IS NULL OR e.TerminateDate >= vFrom)) x) y) z;
    SET RETURN_VALUE = 0;
  END IF;
END //

CREATE PROCEDURE PR_SalCal_GetError(IN Month INT, IN Year INT, IN DepartmentID INT, IN SectionID INT, IN GroupID INT,
  IN EmployeeID VARCHAR(20), IN LoginID INT)
BEGIN
  SELECT c.EmployeeID, e.FullName, c.ErrorDescription
  FROM tblSalCalError c JOIN tblEmployee e ON e.EmployeeID = c.EmployeeID
  WHERE c.Month = Month AND c.Year = Year AND IFNULL(DepartmentID, -1) IN (-1, e.DepartmentID)
    AND IFNULL(SectionID, -1) IN (-1, e.SectionID) AND IFNULL(GroupID, -1) IN (-1, e.GroupID)
    AND IFNULL(EmployeeID, '-1') IN ('-1', e.EmployeeID)
  ORDER BY c.EmployeeID;
END //

-- SalaryUnlock
CREATE PROCEDURE SAL_Advance_Unlock(IN Month INT, IN Year INT, IN LoginID INT)
BEGIN
  DELETE FROM tblAdvanceSalaryLock WHERE tblAdvanceSalaryLock.Month = Month AND tblAdvanceSalaryLock.Year = Year;
END //

CREATE PROCEDURE PR_Sal_Lock_List(IN Month INT, IN Year INT)
BEGIN
  SELECT l.Month, l.Year, l.Password FROM tblSalaryLock l WHERE l.Month = Month AND l.Year = Year;
END //

CREATE PROCEDURE PR_Sal_Lock_Update(IN Password VARCHAR(50), IN Month INT, IN Year INT, IN LoginID INT)
BEGIN
  INSERT INTO tblSalaryLock (Month, Year, Password) VALUES (Month, Year, Password)
  ON DUPLICATE KEY UPDATE tblSalaryLock.Password = Password;
END //

CREATE PROCEDURE PR_Sal_Lock_Delete(IN Password VARCHAR(50), IN Month INT, IN Year INT, IN LoginID INT)
BEGIN
  DELETE FROM tblSalaryLock
  WHERE tblSalaryLock.Month = Month AND tblSalaryLock.Year = Year AND tblSalaryLock.Password = Password;
END //

DELIMITER ;

-- The kinds of irregular income are kept with the table editor.
INSERT INTO tblDataSetting (TableName, ViewName) VALUES ('tblIrregularIncome', 'tblIrregularIncome');

INSERT IGNORE INTO tblUIMessage (MessageKey, LanguageID, MessageText) VALUES
('tblIrregularIncome', 0, 'Irregular income kinds'),
('ADJUSTMENT_CODE_EMPTY', 0, 'Please choose the kind of adjustment.'),
('ALLOWANCE_CODE_EMPTY', 0, 'Please choose the allowance.'),
('DuplicatedRecord', 0, 'Some employees already have this allowance; they were skipped.'),
('Deleting', 0, 'Do you want to delete the selected data?'),
('CLOSE_SCREEN', 0, 'The changes will be lost. Continue?'),
('SAL_HAVE_BEEN_LOCK', 0, 'The salary of this month has been locked.'),
('SAL_CAL_SUCCESSFULLY', 0, 'The salary has been calculated.'),
('SAL_CAL_FINISHED_ERROR', 0, 'The salary has been calculated, but some employees could not be calculated.'),
('WARNING_UNLOCK_ADVANCD_SAL', 0, 'Do you want to unlock the advance salary of this month?'),
('SAL_LOCK_SUCCESSFULLY', 0, 'The salary month has been locked.'),
('SAL_UNLOCK_SUCCESSFULLY', 0, 'The salary month has been unlocked.'),
('MunPAY', 0, 'Payroll'),
('MunPAY010', 0, 'Adjustment'),
('MunPAY020', 0, 'Allowance'),
('MunPAY030', 0, 'Salary calculation'),
('MunPAY040', 0, 'Salary lock'),
('grbApplyFor', 0, 'Apply for'),
('grbMonthYear', 0, 'Month'),
('lblDepartment', 0, 'Department'),
('lblSection', 0, 'Section'),
('lblGroup', 0, 'Group'),
('lblEmployeeID', 0, 'Employee ID'),
('lblMonth', 0, 'Month'),
('lblYear', 0, 'Year'),
('lblTerm', 0, 'Term'),
('btnApply', 0, 'Apply'),
('lblAdjKind', 0, 'Adjustment kind'),
('lblRemark', 0, 'Remark'),
('radByPackageAmount', 0, 'By amount'),
('radBySalaryPercentage', 0, 'By salary percent'),
('ckbIsTax', 0, 'Taxable'),
('colEmployeeID', 0, 'Employee ID'),
('colFullName', 0, 'Full name'),
('colIncomeID', 0, 'Adjustment kind'),
('colByAmount', 0, 'By amount'),
('colAmount', 0, 'Amount'),
('colSalaryPercent', 0, 'Salary percent'),
('colIsTax', 0, 'Taxable'),
('colRemark', 0, 'Remark'),
('lblAllowanceCode', 0, 'Allowance'),
('lblAllowancename', 0, 'Name'),
('lblFormula', 0, 'Formula'),
('lblAmount', 0, 'Amount'),
('ckbForSalary', 0, 'For salary'),
('ckbTaxable', 0, 'Taxable'),
('colAllowanceCode', 0, 'Allowance code'),
('colAllowanceName', 0, 'Allowance name'),
('colTaxable', 0, 'Taxable'),
('colCustomize', 0, 'Customize'),
('colDefaultAmount', 0, 'Default amount'),
('colReceiveAmount', 0, 'Receive amount'),
('colForSalary', 0, 'For salary'),
('colDescription', 0, 'Description'),
('colFormulaExplain', 0, 'Formula'),
('radAllEmployee', 0, 'All employees'),
('btnSalCalculate', 0, 'Calculate'),
('ckbCalculate13rdSal', 0, 'Calculate the 13th-month salary'),
('lblSal13Date', 0, 'Review date'),
('lblTime', 0, 'Term'),
('grbAdvanceSalary', 0, 'Advance salary'),
('grbSalary', 0, 'Monthly salary'),
('btnUnclock', 0, 'Unlock'),
('btnSalLock', 0, 'Lock'),
('lblSalMonth', 0, 'Month'),
('lblSalYear', 0, 'Year'),
('lblPassword', 0, 'Password'),
('lblConfirmPassword', 0, 'Confirm password');
