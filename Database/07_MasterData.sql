-- Procedures of TALTETRA.MasterData (allowance, data, overtime and tax settings), and its texts.
DELIMITER //

-- AllowanceSetting
CREATE PROCEDURE ALLOWANCE_LIST()
BEGIN
  SELECT a.AllowanceID, a.AllowanceCode, a.AllowanceName, a.Taxable, a.ForSalary, a.Customize,
    a.DefaultAmount, a.AllowanceRuleID, a.Visible
  FROM tblAllowanceSetting a ORDER BY a.AllowanceCode;
END //

CREATE PROCEDURE PR_AllowanceRule_List(IN LoginID INT)
BEGIN
  SELECT r.AllowanceRuleID, r.Description FROM tblAllowanceRule r ORDER BY r.AllowanceRuleID;
END //

CREATE PROCEDURE ALLOWANCE_UPDATE(IN AllowanceID INT, IN AllowanceCode VARCHAR(20), IN AllowanceName VARCHAR(100),
  IN Taxable TINYINT(1), IN ForSalary TINYINT(1), IN Customize TINYINT(1), IN DefaultAmount DECIMAL(18,2),
  IN AllowanceRuleID INT, IN Visible TINYINT(1))
BEGIN
  IF AllowanceID IS NULL THEN
    INSERT INTO tblAllowanceSetting (AllowanceCode, AllowanceName, Taxable, ForSalary, Customize, DefaultAmount, AllowanceRuleID, Visible)
    VALUES (AllowanceCode, AllowanceName, Taxable, ForSalary, Customize, DefaultAmount, AllowanceRuleID, Visible);
  ELSE
    UPDATE tblAllowanceSetting a SET a.AllowanceCode = AllowanceCode, a.AllowanceName = AllowanceName,
      a.Taxable = Taxable, a.ForSalary = ForSalary, a.Customize = Customize, a.DefaultAmount = DefaultAmount,
      a.AllowanceRuleID = AllowanceRuleID, a.Visible = Visible
    WHERE a.AllowanceID = AllowanceID;
  END IF;
END //

CREATE PROCEDURE ALLOWANCE_DELETE(IN AllowanceID INT)
BEGIN
  DELETE FROM tblAllowanceSetting WHERE tblAllowanceSetting.AllowanceID = AllowanceID;
END //

-- DataSetting: the key columns and the columns (in table order, with SQL Server type names for the
-- editors: a TINYINT(1) flag is a bit) of a table or view, the tables it edits, and its log.
CREATE PROCEDURE sp_TableEditor_GetPrimaryKeys(IN Tablename VARCHAR(64))
BEGIN
  SELECT k.COLUMN_NAME FROM information_schema.KEY_COLUMN_USAGE k
  WHERE k.TABLE_SCHEMA = DATABASE() AND k.TABLE_NAME = Tablename AND k.CONSTRAINT_NAME = 'PRIMARY'
  ORDER BY k.ORDINAL_POSITION;
END //

CREATE PROCEDURE sp_TableEditor_Columns(IN Tablename VARCHAR(64))
BEGIN
  SELECT c.COLUMN_NAME AS name, IF(c.COLUMN_TYPE = 'tinyint(1)', 'bit', c.DATA_TYPE) AS DataType,
    LEAST(COALESCE(c.CHARACTER_MAXIMUM_LENGTH, c.NUMERIC_PRECISION, 8), 4000) AS length
  FROM information_schema.COLUMNS c
  WHERE c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = Tablename
  ORDER BY c.ORDINAL_POSITION;
END //

CREATE PROCEDURE MD_DataSetting_List()
BEGIN
  SELECT d.TableName FROM tblDataSetting d ORDER BY d.TableName;
END //

CREATE PROCEDURE sp_EZLogMasterData(IN Action VARCHAR(20), IN KeyName VARCHAR(500), IN OldValue VARCHAR(4000),
  IN NewValue VARCHAR(4000), IN FunctionClassName VARCHAR(200), IN ScreenName VARCHAR(200), IN LoginID INT)
BEGIN
  INSERT INTO tblEZLogMasterData (Action, KeyName, OldValue, NewValue, FunctionClassName, ScreenName, LoginID)
  VALUES (Action, KeyName, OldValue, NewValue, FunctionClassName, ScreenName, LoginID);
END //

-- OvertimeSetting
CREATE PROCEDURE MD_OvertimeSetting_List()
BEGIN
  SELECT o.OTKind, o.DayType, o.OvFrom, o.OvTo, o.OvValue, o.Description
  FROM tblOvertimeSetting o ORDER BY o.DayType, o.OvFrom;
END //

CREATE PROCEDURE MD_OverTimeDeducted_List()
BEGIN
  SELECT d.DeductedID, d.ShiftID, d.DeductedStart, d.DeductedEnd, d.DeductedValue, d.Description
  FROM tblOverTimeDeducted d ORDER BY d.ShiftID, d.DeductedStart;
END //

CREATE PROCEDURE MD_WorkingShift_List()
BEGIN
  SELECT s.ShiftID, s.ShiftName FROM tblWorkingShift s ORDER BY s.ShiftID;
END //

CREATE PROCEDURE MD_HolidayStatus_List()
BEGIN
  SELECT h.HolidayStatusID, h.HolidayDescription FROM tblHolidayStatus h ORDER BY h.HolidayStatusID;
END //

CREATE PROCEDURE MD_OverTimeSetting_Update(IN OTKind INT, IN DayType INT, IN OvFrom DATETIME, IN OvTo DATETIME,
  IN Description VARCHAR(200), IN OvValue DECIMAL(18,2), IN LoginID INT)
BEGIN
  IF OTKind IS NULL THEN
    INSERT INTO tblOvertimeSetting (DayType, OvFrom, OvTo, OvValue, Description)
    VALUES (DayType, OvFrom, OvTo, OvValue, Description);
  ELSE
    UPDATE tblOvertimeSetting o SET o.DayType = DayType, o.OvFrom = OvFrom, o.OvTo = OvTo, o.OvValue = OvValue,
      o.Description = Description
    WHERE o.OTKind = OTKind;
  END IF;
END //

CREATE PROCEDURE MD_OverTimeSetting_Delete(IN OTKind INT, IN LoginID INT)
BEGIN
  DELETE FROM tblOvertimeSetting WHERE tblOvertimeSetting.OTKind = OTKind;
END //

CREATE PROCEDURE MD_OverTimeDeducted_Update(IN DeductedID INT, IN ShiftID INT, IN DeductedStart DATETIME,
  IN DeductedEnd DATETIME, IN DeductedValue DECIMAL(18,2), IN Description VARCHAR(200), IN LoginID INT)
BEGIN
  IF DeductedID IS NULL THEN
    INSERT INTO tblOverTimeDeducted (ShiftID, DeductedStart, DeductedEnd, DeductedValue, Description)
    VALUES (ShiftID, DeductedStart, DeductedEnd, DeductedValue, Description);
  ELSE
    UPDATE tblOverTimeDeducted d SET d.ShiftID = ShiftID, d.DeductedStart = DeductedStart, d.DeductedEnd = DeductedEnd,
      d.DeductedValue = DeductedValue, d.Description = Description
    WHERE d.DeductedID = DeductedID;
  END IF;
END //

CREATE PROCEDURE MD_OverTimeDeducted_Delete(IN DeductedID INT, IN LoginID INT)
BEGIN
  DELETE FROM tblOverTimeDeducted WHERE tblOverTimeDeducted.DeductedID = DeductedID;
END //

-- TaxSetting
CREATE PROCEDURE MD_TAX_LIST()
BEGIN
  SELECT t.TaxID, t.TaxName, t.SurTax, t.IncomeFrom, t.IncomeTo, t.TaxPercent, t.ProgressiveAmount,
    t.Description, t.EffectDate
  FROM tblTaxSetting t ORDER BY t.EffectDate, t.IncomeFrom;
END //

CREATE PROCEDURE MD_TAXSETTING_UPDATE(IN TaxID INT, IN TaxName VARCHAR(100), IN SurTax TINYINT(1),
  IN IncomeFrom DECIMAL(18,2), IN IncomeTo DECIMAL(18,2), IN TaxPercent DECIMAL(5,2),
  IN ProgressiveAmount DECIMAL(18,2), IN Description VARCHAR(200), IN EffectDate DATETIME)
BEGIN
  IF TaxID IS NULL THEN
    INSERT INTO tblTaxSetting (TaxName, SurTax, IncomeFrom, IncomeTo, TaxPercent, ProgressiveAmount, Description, EffectDate)
    VALUES (TaxName, SurTax, IncomeFrom, IncomeTo, TaxPercent, ProgressiveAmount, Description, EffectDate);
  ELSE
    UPDATE tblTaxSetting t SET t.TaxName = TaxName, t.SurTax = SurTax, t.IncomeFrom = IncomeFrom, t.IncomeTo = IncomeTo,
      t.TaxPercent = TaxPercent, t.ProgressiveAmount = ProgressiveAmount, t.Description = Description,
      t.EffectDate = EffectDate
    WHERE t.TaxID = TaxID;
  END IF;
END //

CREATE PROCEDURE MD_TAX_DELETE(IN TaxID INT)
BEGIN
  DELETE FROM tblTaxSetting WHERE tblTaxSetting.TaxID = TaxID;
END //

DELIMITER ;

-- The tables the table editor lists in the main menu: the master data the screens pick from.
INSERT INTO tblDataSetting (TableName, ViewName)
SELECT t.TABLE_NAME, t.TABLE_NAME FROM information_schema.TABLES t
WHERE t.TABLE_SCHEMA = DATABASE() AND t.TABLE_NAME IN ('tblAllowanceRule', 'tblHolidayStatus', 'tblWorkingShift',
  'tblDepartment', 'tblSection', 'tblGroup', 'tblPosition', 'tblProvince', 'tblHospital', 'tblBank', 'tblBlood',
  'tblHealthStatus', 'tblEducationLevel', 'tblTrainingCourse', 'tblSalaryCode');

INSERT IGNORE INTO tblUIMessage (MessageKey, LanguageID, MessageText) VALUES
('3319', 0, 'This key already exists.'),
('MunMST', 0, 'Master data'),
('MunMST010', 0, 'Allowance setting'),
('MunMST020', 0, 'Overtime setting'),
('MunMST030', 0, 'Tax setting'),
('tblAllowanceRule', 0, 'Allowance rules'),
('tblHolidayStatus', 0, 'Day types'),
('tblWorkingShift', 0, 'Working shifts'),
('tblDepartment', 0, 'Departments'),
('tblSection', 0, 'Sections'),
('tblGroup', 0, 'Groups'),
('tblPosition', 0, 'Positions'),
('tblProvince', 0, 'Provinces'),
('tblHospital', 0, 'Hospitals'),
('tblBank', 0, 'Banks'),
('tblBlood', 0, 'Blood types'),
('tblHealthStatus', 0, 'Health statuses'),
('tblEducationLevel', 0, 'Education levels'),
('tblTrainingCourse', 0, 'Training courses'),
('tblSalaryCode', 0, 'Salary codes'),
('AllowanceRuleID', 0, 'Rule ID'),
('Description', 0, 'Description'),
('HolidayStatusID', 0, 'Day type ID'),
('HolidayDescription', 0, 'Day type'),
('ShiftID', 0, 'Shift ID'),
('ShiftName', 0, 'Shift name'),
('DepartmentID', 0, 'Department ID'),
('DepartmentCode', 0, 'Department code'),
('DepartmentName', 0, 'Department name'),
('SectionID', 0, 'Section ID'),
('SectionCode', 0, 'Section code'),
('SectionName', 0, 'Section name'),
('GroupID', 0, 'Group ID'),
('GroupCode', 0, 'Group code'),
('GroupName', 0, 'Group name'),
('PositionID', 0, 'Position ID'),
('PositionName', 0, 'Position name'),
('ProvinceID', 0, 'Province ID'),
('ProvinceName', 0, 'Province name'),
('SICode', 0, 'SI code'),
('HospitalID', 0, 'Hospital ID'),
('HospitalName', 0, 'Hospital name'),
('ProvinceSICode', 0, 'Province SI code'),
('BankID', 0, 'Bank ID'),
('BankName', 0, 'Bank name'),
('BloodID', 0, 'Blood type ID'),
('BloodName', 0, 'Blood type'),
('HealthStatusID', 0, 'Health status ID'),
('HealthStatusName', 0, 'Health status'),
('EducationLevelID', 0, 'Education level ID'),
('EducationLevelName', 0, 'Education level'),
('InternalTrainingCourseID', 0, 'Course ID'),
('InternalTrainingCourseName', 0, 'Course name'),
('SalaryCode', 0, 'Salary code'),
('Salary', 0, 'Salary'),
('NetSalary', 0, 'Net salary'),
('NSSalary', 0, 'NS salary'),
('ColACode', 0, 'Code'),
('ColAName', 0, 'Allowance name'),
('ColTax', 0, 'Taxable'),
('ColForsalary', 0, 'For salary'),
('ColCustomize', 0, 'Customize'),
('ColDefaultAmount', 0, 'Default amount'),
('ColAllowanceRuleID', 0, 'Rule'),
('ColVisible', 0, 'Visible'),
('grbOvertimeSetting', 0, 'Overtime setting'),
('grbDeductionTime', 0, 'Deduction time'),
('btnOvertimeAdd', 0, '+'),
('btnOvertimeDelete', 0, '-'),
('btnDeductionAdd', 0, '+'),
('btnDeductionDel', 0, '-'),
('colOTKind', 0, 'OT kind'),
('colDayType', 0, 'Day type'),
('colOvFrom', 0, 'From'),
('colOvTo', 0, 'To'),
('colOvValue', 0, 'Rate (%)'),
('colDescription', 0, 'Description'),
('colDeductedID', 0, 'ID'),
('colShiftID', 0, 'Shift'),
('colDeductedStart', 0, 'From'),
('colDeductedEnd', 0, 'To'),
('colDeductedValue', 0, 'Deducted hours'),
('colDescriptionDeduc', 0, 'Description'),
('ColTaxName', 0, 'Tax name'),
('ColSurTax', 0, 'Surtax'),
('ColIncomeFrom', 0, 'Income from'),
('ColInComeTO', 0, 'Income to'),
('ColPercent', 0, 'Tax (%)'),
('ColProgressiveAmount', 0, 'Progressive amount'),
('ColEffectdate', 0, 'Effect date');
