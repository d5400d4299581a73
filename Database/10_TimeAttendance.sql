-- Procedures of TALTETRA.TimeAttendance (in/out approval, working-schedule import, attendance editing),
-- and the texts of its screens.
DELIMITER //

CREATE PROCEDURE Gen_Parameter_Value(IN ParameterName VARCHAR(50))
BEGIN
  SELECT p.ParameterValue FROM tblParameter p WHERE p.ParameterName = ParameterName;
END //

CREATE PROCEDURE TA_Status_List(IN LoginID INT, IN LanguageID INT)
BEGIN
  SELECT s.StatusID, s.StatusName FROM tblTAStatus s WHERE s.LanguageID = LanguageID ORDER BY s.StatusID;
END //

CREATE PROCEDURE Gen_ShiftInformation_List()
BEGIN
  SELECT s.ShiftID, s.ShiftName, t.WorkStart, t.WorkEnd
  FROM tblWorkingShift s LEFT JOIN tblShiftTime t ON t.ShiftID = s.ShiftID ORDER BY s.ShiftName;
END //

CREATE PROCEDURE MD_LeaveSetting_List()
BEGIN
  SELECT l.LeaveCode, l.Description, l.LeaveCategory, l.NeedBudget FROM tblLeaveSetting l ORDER BY l.LeaveCode;
END //

CREATE PROCEDURE sp_ContructionList(IN LoginID INT)
BEGIN
  SELECT c.ContructionID, c.ContructionName FROM tblContruction c ORDER BY c.ContructionName;
END //

CREATE PROCEDURE MD_EmailSetting()
BEGIN
  SELECT m.Username, m.Password, m.Smtp, m.Title FROM tblEmailSetting m;
END //

-- A date is locked (-1) when its salary month is locked (tblSalaryLock).
CREATE PROCEDURE sp_CheckLockedDate_Data(IN Date DATETIME, OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = IF(EXISTS (SELECT 1 FROM tblSalaryLock l WHERE l.Month = MONTH(Date) AND l.Year = YEAR(Date)), -1, 0);
END //

-- The days from FromDate to ToDate whose time in is after the shift's start (Late) or whose time out is
-- before its end (Early), in minutes, with their approval; the approved minutes default to the minutes.
CREATE PROCEDURE TA_InLateOutEarly_List(IN FromDate DATETIME, IN ToDate DATETIME, IN DepartmentID INT, IN SectionID INT,
  IN GroupID INT, IN EmployeeID VARCHAR(20), IN LoginID INT)
BEGIN
  SELECT x.EmployeeID, x.FullName, x.IODate, x.ShiftName, x.EStart, x.EEnd,
    x.Late, IFNULL(a.Late_Appr, x.Late) AS Late_Appr, a.Approve_Late,
    x.Early, IFNULL(a.Early_Appr, x.Early) AS Early_Appr, a.Approve_Early,
    a.StatusID, a.IsPermission, a.Reason_Late, a.Reason_Early, m.Email
  FROM (
    SELECT c.EmployeeID, e.FullName, c.AttDate AS IODate, s.ShiftName, c.AttStart AS EStart, c.AttEnd AS EEnd,
      GREATEST(0, TIMESTAMPDIFF(MINUTE, TIMESTAMP(DATE(c.AttDate), TIME(t.WorkStart)), c.AttStart)) AS Late,
      GREATEST(0, TIMESTAMPDIFF(MINUTE, c.AttEnd,
        TIMESTAMP(DATE(c.AttDate) + INTERVAL (TIME(t.WorkEnd) < TIME(t.WorkStart)) DAY, TIME(t.WorkEnd)))) AS Early
    FROM tblCheckTime c
    JOIN tblEmployee e ON e.EmployeeID = c.EmployeeID
    JOIN tblShiftTime t ON t.ShiftID = c.ShiftID
    LEFT JOIN tblWorkingShift s ON s.ShiftID = c.ShiftID
    WHERE c.Half = 0 AND c.AttDate BETWEEN FromDate AND ToDate
      AND IFNULL(DepartmentID, -1) IN (-1, e.DepartmentID) AND IFNULL(SectionID, -1) IN (-1, e.SectionID)
      AND IFNULL(GroupID, -1) IN (-1, e.GroupID) AND IFNULL(EmployeeID, '-1') IN ('-1', e.EmployeeID)
  ) x
  LEFT JOIN tblInLateOutEarly a ON a.EmployeeID = x.EmployeeID AND a.IODate = x.IODate
  LEFT JOIN tblEmployeeEmail m ON m.EmployeeID = x.EmployeeID
  WHERE x.Late > 0 OR x.Early > 0
  ORDER BY x.EmployeeID, x.IODate;
END //

CREATE PROCEDURE TA_InLateOutEarly_Update(IN p_EmployeeID VARCHAR(20), IN p_IODate DATETIME, IN p_LateAppr INT,
  IN p_EarlyAppr INT, IN p_ApprovedLate TINYINT(1), IN p_ApprovedEarly TINYINT(1), IN p_StatusID INT,
  IN p_IsPermission TINYINT(1), IN Reason_Late VARCHAR(200), IN Reason_Early VARCHAR(200), IN LoginID INT)
BEGIN
  INSERT INTO tblInLateOutEarly (EmployeeID, IODate, Late_Appr, Approve_Late, Early_Appr, Approve_Early, StatusID,
    IsPermission, Reason_Late, Reason_Early)
  VALUES (p_EmployeeID, p_IODate, p_LateAppr, p_ApprovedLate, p_EarlyAppr, p_ApprovedEarly, p_StatusID,
    p_IsPermission, Reason_Late, Reason_Early)
  ON DUPLICATE KEY UPDATE tblInLateOutEarly.Late_Appr = p_LateAppr, tblInLateOutEarly.Approve_Late = p_ApprovedLate,
    tblInLateOutEarly.Early_Appr = p_EarlyAppr, tblInLateOutEarly.Approve_Early = p_ApprovedEarly,
    tblInLateOutEarly.StatusID = p_StatusID, tblInLateOutEarly.IsPermission = p_IsPermission,
    tblInLateOutEarly.Reason_Late = Reason_Late, tblInLateOutEarly.Reason_Early = Reason_Early;
END //

-- The days of leave LeaveCode the employee has left in Year: the budget less the days taken (a half day
-- counts 0.5); -1 when the leave needs no budget.
CREATE PROCEDURE TA_Employee_LeaveBudget(IN Year INT, IN EmployeeID VARCHAR(20), IN LeaveCode VARCHAR(20), OUT Remain DOUBLE)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM tblLeaveSetting l WHERE l.LeaveCode = LeaveCode AND l.NeedBudget = 1) THEN
    SET Remain = -1;
  ELSE
    SET Remain = IFNULL((SELECT b.Budget FROM tblLeaveBudget b
                         WHERE b.EmployeeID = EmployeeID AND b.Year = Year AND b.LeaveCode = LeaveCode), 0)
      - IFNULL((SELECT SUM(IF(c.LeaveStatus = 3, 1, 0.5)) FROM tblCheckTime c
                WHERE c.EmployeeID = EmployeeID AND YEAR(c.AttDate) = Year AND c.LeaveCode = LeaveCode), 0);
  END IF;
END //

-- One cell of a working schedule: Value is a leave code or a shift (ID) for the employee's day.
-- InsertStatus: 1 done, 0 unknown code, -1 the date is locked, -2 no value, -3 the day exists and is not
-- to be overwritten, -4 no such employee, -5 no leave budget left.
CREATE PROCEDURE Import_TAWSchedule(IN EmployeeID VARCHAR(20), IN Date DATETIME, IN Value VARCHAR(20),
  IN Overwrite TINYINT(1), IN LoginID INT, OUT InsertStatus INT)
BEGIN
  DECLARE vLocked INT;
  DECLARE vRemain DOUBLE;
  CALL sp_CheckLockedDate_Data(Date, vLocked);
  IF IFNULL(Value, '') = '' THEN
    SET InsertStatus = -2;
  ELSEIF NOT EXISTS (SELECT 1 FROM tblEmployee e WHERE e.EmployeeID = EmployeeID) THEN
    SET InsertStatus = -4;
  ELSEIF vLocked = -1 THEN
    SET InsertStatus = -1;
  ELSEIF NOT Overwrite AND EXISTS (SELECT 1 FROM tblCheckTime c WHERE c.EmployeeID = EmployeeID AND c.AttDate = Date) THEN
    SET InsertStatus = -3;
  ELSEIF EXISTS (SELECT 1 FROM tblLeaveSetting l WHERE l.LeaveCode = Value) THEN
    CALL TA_Employee_LeaveBudget(YEAR(Date), EmployeeID, Value, vRemain);
    IF vRemain <> -1 AND vRemain < 1 THEN
      SET InsertStatus = -5;
    ELSE
      INSERT INTO tblCheckTime (EmployeeID, AttDate, Half, LeaveCode, LeaveStatus, Description)
      SELECT EmployeeID, Date, 0, l.LeaveCode, IF(l.LeaveCategory, 3, 0), l.Description FROM tblLeaveSetting l WHERE l.LeaveCode = Value
      ON DUPLICATE KEY UPDATE tblCheckTime.LeaveCode = l.LeaveCode, tblCheckTime.LeaveStatus = IF(l.LeaveCategory, 3, 0),
        tblCheckTime.Description = l.Description;
      SET InsertStatus = 1;
    END IF;
  ELSEIF EXISTS (SELECT 1 FROM tblWorkingShift s WHERE s.ShiftID = Value) THEN
    INSERT INTO tblCheckTime (EmployeeID, AttDate, Half, ShiftID) VALUES (EmployeeID, Date, 0, Value)
    ON DUPLICATE KEY UPDATE tblCheckTime.ShiftID = Value, tblCheckTime.LeaveCode = NULL, tblCheckTime.LeaveStatus = 0;
    SET InsertStatus = 1;
  ELSE
    SET InsertStatus = 0;
  END IF;
END //

-- The daily attendance of the period, of the situations asked for (flags 1 = shown): a holiday without
-- times, work on a holiday, leave, no times, no time in, no time out, both times (normal).
CREATE PROCEDURE TA_CheckTime_List(IN p_FromDate DATETIME, IN p_ToDate DATETIME, IN DepartmentID INT, IN SectionID INT,
  IN GroupID INT, IN EmployeeID VARCHAR(20), IN LoginID INT, IN Normal INT, IN NoIn INT, IN NoOut INT, IN NoInNoOut INT,
  IN WorkOnHoliday INT, IN `Leave` INT, IN Holiday INT)
BEGIN
  SELECT c.EmployeeID, e.FullName, e.DepartmentID, e.SectionID, e.GroupID, c.WorkingPlaceID AS ContructionID, c.ShiftID,
    c.AttDate, c.AttStart, CAST(DATE(IFNULL(c.AttStart, c.AttDate)) AS DATETIME) AS AttStartDate, c.AttEnd,
    IFNULL(CAST(DATE(c.AttEnd) AS DATETIME), c.AttDate + INTERVAL IFNULL(TIME(t.WorkEnd) < TIME(t.WorkStart), 0) DAY) AS AttEndDate,
    c.HolidayStatus, c.LeaveStatus, c.LeaveCode, c.Description, c.TimeStatus, c.Approve
  FROM tblCheckTime c
  JOIN tblEmployee e ON e.EmployeeID = c.EmployeeID
  LEFT JOIN tblShiftTime t ON t.ShiftID = c.ShiftID
  WHERE c.AttDate BETWEEN p_FromDate AND p_ToDate
    AND IFNULL(DepartmentID, -1) IN (-1, e.DepartmentID) AND IFNULL(SectionID, -1) IN (-1, e.SectionID)
    AND IFNULL(GroupID, -1) IN (-1, e.GroupID) AND IFNULL(EmployeeID, '-1') IN ('-1', e.EmployeeID)
    AND CASE WHEN c.HolidayStatus <> 0 AND c.AttStart IS NULL AND c.AttEnd IS NULL THEN Holiday
             WHEN c.HolidayStatus <> 0 THEN WorkOnHoliday
             WHEN c.LeaveStatus <> 0 THEN `Leave`
             WHEN c.AttStart IS NULL AND c.AttEnd IS NULL THEN NoInNoOut
             WHEN c.AttStart IS NULL THEN NoIn
             WHEN c.AttEnd IS NULL THEN NoOut
             ELSE Normal END = 1
  ORDER BY c.EmployeeID, c.AttDate, c.Half;
END //

CREATE PROCEDURE TA_TmpAttend_List(IN FromDate DATETIME, IN ToDate DATETIME, IN DepartmentID INT, IN SectionID INT,
  IN GroupID INT, IN EmployeeID VARCHAR(20), IN LoginID INT)
BEGIN
  SELECT a.EmployeeID, a.AttTime, a.AttState, a.MachineNo
  FROM tblTmpAttend a JOIN tblEmployee e ON e.EmployeeID = a.EmployeeID
  WHERE a.AttTime >= FromDate AND a.AttTime < ToDate + INTERVAL 2 DAY
    AND IFNULL(DepartmentID, -1) IN (-1, e.DepartmentID) AND IFNULL(SectionID, -1) IN (-1, e.SectionID)
    AND IFNULL(GroupID, -1) IN (-1, e.GroupID) AND IFNULL(EmployeeID, '-1') IN ('-1', e.EmployeeID)
  ORDER BY a.EmployeeID, a.AttTime;
END //

-- Saves a row of the day (approved: the setting of Approve is undone by TA_CheckTime_RejectTime). A half
-- day taken as leave (LeaveStatus 1 or 2) is kept in its own row next to the day's; a whole day off (3)
-- or "not leave" (ZL) makes the day one row again.
CREATE PROCEDURE TA_CheckTime_Update(IN EmployeeID VARCHAR(20), IN AttDate DATETIME, IN ShiftID INT, IN AttStart DATETIME,
  IN AttEnd DATETIME, IN TimeStatus INT, IN Description VARCHAR(200), IN LeaveCode VARCHAR(20), IN LeaveStatus INT,
  IN WorkingPlaceID INT, IN LoginID INT)
BEGIN
  IF LeaveStatus = 3 OR LeaveCode = 'ZL' THEN
    DELETE FROM tblCheckTime WHERE tblCheckTime.EmployeeID = EmployeeID AND tblCheckTime.AttDate = AttDate AND tblCheckTime.Half <> 0;
  END IF;
  INSERT INTO tblCheckTime (EmployeeID, AttDate, Half, ShiftID, AttStart, AttEnd, LeaveCode, LeaveStatus, Description,
    TimeStatus, Approve, WorkingPlaceID)
  VALUES (EmployeeID, AttDate, IF(LeaveStatus IN (1, 2), LeaveStatus, 0), ShiftID, AttStart, AttEnd, NULLIF(LeaveCode, 'ZL'),
    IFNULL(LeaveStatus, 0), Description, IFNULL(TimeStatus, 1), 1, WorkingPlaceID)
  ON DUPLICATE KEY UPDATE tblCheckTime.ShiftID = ShiftID, tblCheckTime.AttStart = AttStart, tblCheckTime.AttEnd = AttEnd,
    tblCheckTime.LeaveCode = NULLIF(LeaveCode, 'ZL'), tblCheckTime.LeaveStatus = IFNULL(LeaveStatus, 0),
    tblCheckTime.Description = Description, tblCheckTime.TimeStatus = IFNULL(TimeStatus, 1), tblCheckTime.Approve = 1,
    tblCheckTime.WorkingPlaceID = WorkingPlaceID;
END //

CREATE PROCEDURE TA_CheckTime_RejectTime(IN EmployeeID VARCHAR(20), IN AttDate DATETIME, IN ShiftID INT, IN LoginID INT)
BEGIN
  UPDATE tblCheckTime c SET c.Approve = 0
  WHERE c.EmployeeID = EmployeeID AND c.AttDate = AttDate AND c.ShiftID <=> ShiftID;
END //

DELIMITER ;

INSERT INTO tblTAStatus (StatusID, LanguageID, StatusName) VALUES (1, 0, 'Incomplete'), (3, 0, 'Complete');
INSERT INTO tblParameter (ParameterName, ParameterValue) VALUES ('EMAIL', '1');
INSERT INTO tblEmailSetting (Username, Password, Smtp, Title) VALUES ('', '', 'localhost', 'Late arrival and early leave');

INSERT IGNORE INTO tblUIMessage (MessageKey, LanguageID, MessageText) VALUES
('SAVE_DATA_QUES', 0, 'Do you want to save the changes?'),
('DATA_LOCKED', 0, 'The data of this period is locked.'),
('DATA_PROCESSED_SUCCESSFULLY', 0, 'The data has been processed.'),
('IMPORTDATA_ERROR', 0, 'Some data could not be imported; see the log.'),
('IMPORTDATA_SUCCESS', 0, 'The data has been imported.'),
('3047', 0, 'Only a super user can choose this status.'),
('3062', 0, 'The time in must not be after the time out.'),
('MunTAT', 0, 'Time attendance'),
('MunTAT010', 0, 'Late arrival and early leave'),
('MunTAT020', 0, 'Import working schedule'),
('MunTAT030', 0, 'Modify attendance data'),
('btnLoad', 0, 'Load'),
('btnSendmail', 0, 'Send mail'),
('btnImport', 0, 'Import'),
('ckbInlate', 0, 'In late'),
('ckbOutEarly', 0, 'Out early'),
('ckbNormal', 0, 'Normal'),
('ckbWorkOnHoliday', 0, 'Work on holiday'),
('ckbNoTimeInNoTimeOut', 0, 'No time in, no time out'),
('ckbHoliday', 0, 'Holiday'),
('ckbHasTimeInNoTimeOut', 0, 'Has time in, no time out'),
('ckbLeave', 0, 'Leave'),
('ckbNoTimeInHasTimeOut', 0, 'No time in, has time out'),
('chkOverwrite', 0, 'Overwrite'),
('grbApplyFor', 0, 'Apply for'),
('grbOption', 0, 'Options'),
('lblFromDate', 0, 'From date'),
('lblTodate', 0, 'To date'),
('lblDepartment', 0, 'Department'),
('lblSection', 0, 'Section'),
('lblGroup', 0, 'Group'),
('lblEmployeeID', 0, 'Employee ID'),
('lblFile', 0, 'File path:'),
('lblSheet', 0, 'Sheet:'),
('lblStartCol', 0, 'Start col:'),
('lblEndCol', 0, 'End col:'),
('lblStartRow', 0, 'Start row:'),
('lblEndRow', 0, 'End row:'),
('lblInfo', 0, 'Success:'),
('lblError', 0, 'Error:'),
('colEmployeeID', 0, 'Employee ID'),
('colFullName', 0, 'Full name'),
('colIODate', 0, 'Date'),
('colShiftName', 0, 'Shift'),
('colShiftStart', 0, 'Time in'),
('colShiftEnd', 0, 'Time out'),
('colLate', 0, 'Late (min)'),
('colApprovalLateVal', 0, 'Approved late (min)'),
('colIsApprovedLate', 0, 'Late approved'),
('colEarly', 0, 'Early (min)'),
('colAppvalEarlyVal', 0, 'Approved early (min)'),
('colIsApprovedEarly', 0, 'Early approved'),
('colStatus', 0, 'Status'),
('colIsPermission', 0, 'With permission'),
('colReason_Late', 0, 'Reason for late'),
('colReason_Early', 0, 'Reason for early'),
('colDepartmentID', 0, 'Department'),
('colSectionID', 0, 'Section'),
('colGroupID', 0, 'Group'),
('colContructionName', 0, 'Working place'),
('colShiftID', 0, 'Shift'),
('colAttDate', 0, 'Date'),
('colAttStartDate', 0, 'Date in'),
('colAttStart', 0, 'Time in'),
('colAttEndDate', 0, 'Date out'),
('colAttEnd', 0, 'Time out'),
('colLeaveCode', 0, 'Leave'),
('colLeaveStatus', 0, 'Leave part'),
('colHolidayStatus', 0, 'Day type'),
('colDescription', 0, 'Description'),
('colTimeStatus', 0, 'Status'),
('colApprove', 0, 'Approve');
