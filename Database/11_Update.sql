-- Procedures of TALTETRA.Update (the data import screen), its templates and the texts of its screen.
DELIMITER //

CREATE PROCEDURE sp_Import_GetList(IN LoginID INT)
BEGIN
  SELECT t.ProcID, t.TemplateName, t.Descriptions, t.ProcName FROM tblImportTemplate t ORDER BY t.TemplateName;
END //

-- The columns a template's file must have: its procedure's parameters in order, but the override flag.
CREATE PROCEDURE H_PARAMETERS_SELECT(IN pProcedureName VARCHAR(100))
BEGIN
  SELECT p.PARAMETER_NAME, p.DATA_TYPE FROM information_schema.PARAMETERS p
  WHERE p.SPECIFIC_SCHEMA = DATABASE() AND p.SPECIFIC_NAME = pProcedureName AND p.ROUTINE_TYPE = 'PROCEDURE'
    AND p.ORDINAL_POSITION > 0 AND p.PARAMETER_NAME <> 'pOveride'
  ORDER BY p.ORDINAL_POSITION;
END //

CREATE PROCEDURE sp_Get_StartImportRow()
BEGIN
  SELECT s.StartImportRow AS VALUE FROM tblImportSetting s;
END //

-- Runs the template's procedure on one file row: ParaValue is the row's values as a list of SQL
-- string literals ('a',N'b'), written the T-SQL way, in which a backslash is a plain character.
CREATE PROCEDURE sp_Commont_Insert(IN pOveride INT, IN ProcName VARCHAR(100), IN ParaValue LONGTEXT)
BEGIN
  SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES');
  SET @Commont_Insert = CONCAT('CALL `', ProcName, '`(', ParaValue, ', ?)');
  SET @Commont_Overide = pOveride;
  PREPARE stmt FROM @Commont_Insert;
  EXECUTE stmt USING @Commont_Overide;
  DEALLOCATE PREPARE stmt;
END //

-- Template Employee: adds the employee, or with the override flag set updates one that exists.
CREATE PROCEDURE sp_Import_Employee(IN EmployeeID VARCHAR(20), IN FullName VARCHAR(100), IN HireDate DATETIME, IN pOveride INT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM tblEmployee e WHERE e.EmployeeID = EmployeeID) THEN
    INSERT INTO tblEmployee (EmployeeID, FullName, HireDate) VALUES (EmployeeID, FullName, HireDate);
  ELSEIF pOveride = 1 THEN
    UPDATE tblEmployee e SET e.FullName = FullName, e.HireDate = HireDate WHERE e.EmployeeID = EmployeeID;
  END IF;
END //

DELIMITER ;

INSERT INTO tblImportTemplate (TemplateName, Descriptions, ProcName) VALUES
('Employee', 'Employees: EmployeeID, FullName, HireDate', 'sp_Import_Employee');

INSERT INTO tblImportSetting (StartImportRow) VALUES (1);

INSERT IGNORE INTO tblUIMessage (MessageKey, LanguageID, MessageText) VALUES
('DataEmpty', 0, 'There is no data to import.'),
('INPUT_SHEET_NAME', 0, 'Please enter the sheet name.'),
('MunUPD', 0, 'Update'),
('MunUPD010', 0, 'Import data'),
-- ImportData
('colTemplateName', 0, 'Name'),
('colDescriptions', 0, 'Description'),
('lblError', 0, 'Error :'),
('lblResult', 0, 'List information import'),
('lblSuc', 0, 'Success :'),
('lblPathFile', 0, 'Path of file :'),
('grbFileType', 0, 'File type'),
('chExcelFile', 0, 'Excel file'),
('chCSVFile', 0, 'CSV file'),
('grbSheetInfo', 0, 'Sheet'),
('cbSheetNumber', 0, 'Sheet number'),
('cbSheetName', 0, 'Sheet name'),
('grbImportParam', 0, 'Rows will import'),
('lblStartRow', 0, 'Start row:'),
('lblEndRow', 0, 'End row:'),
('chOveride', 0, 'Override this data ?'),
('lblImport', 0, 'Import');
