-- Procedures shared by the program's start and by many screens.
DELIMITER //

CREATE PROCEDURE sp_UIMessage_List(IN LanguageID INT)
BEGIN
  SELECT m.MessageKey, m.MessageText FROM tblUIMessage m WHERE m.LanguageID = LanguageID;
END //

CREATE PROCEDURE sp_Login(IN UserName VARCHAR(50), IN Password VARCHAR(100))
BEGIN
  SELECT u.UserID, u.UserName, u.UserRights FROM tblUser u
  WHERE u.UserName = UserName AND u.Password = SHA2(Password, 256);
END //

CREATE PROCEDURE Gen_Department_List(IN LoginID INT)
BEGIN
  SELECT DepartmentID, DepartmentCode, DepartmentName FROM tblDepartment ORDER BY DepartmentCode;
END //

CREATE PROCEDURE Gen_Section_List(IN LoginID INT)
BEGIN
  SELECT SectionID, SectionCode, SectionName, DepartmentID FROM tblSection ORDER BY SectionCode;
END //

CREATE PROCEDURE Gen_Group_List(IN LoginID INT)
BEGIN
  SELECT GroupID, GroupCode, GroupName, SectionID FROM tblGroup ORDER BY GroupCode;
END //

CREATE PROCEDURE Gen_Position_List()
BEGIN
  SELECT PositionID, PositionName FROM tblPosition ORDER BY PositionName;
END //

CREATE PROCEDURE sp_MonthList(IN LoginID INT)
BEGIN
  WITH RECURSIVE m(Month) AS (SELECT 1 UNION ALL SELECT Month + 1 FROM m WHERE Month < 12)
  SELECT Month FROM m;
END //

CREATE PROCEDURE sp_YearList(IN LoginID INT)
BEGIN
  WITH RECURSIVE y(YearList) AS (SELECT YEAR(NOW()) - 10 UNION ALL SELECT YearList + 1 FROM y WHERE YearList < YEAR(NOW()) + 1)
  SELECT YearList FROM y;
END //

CREATE PROCEDURE sp_hr_get_fullname(IN EmployeeID VARCHAR(20), IN LoginID INT)
BEGIN
  SELECT e.FullName, e.HireDate FROM tblEmployee e WHERE e.EmployeeID = EmployeeID;
END //

CREATE PROCEDURE Employee_List_Code(IN ListType INT)
BEGIN
  SELECT EmployeeID, FullName FROM tblEmployee ORDER BY EmployeeID;
END //

CREATE PROCEDURE Employee_List_Code_WithStatus()
BEGIN
  SELECT EmployeeID, FullName, DepartmentID, SectionID, GroupID, EmployeeStatusID, HireDate, TerminateDate
  FROM tblEmployee ORDER BY EmployeeID;
END //

CREATE PROCEDURE Get_SalaryPeriod(IN Month INT, IN Year INT, OUT FromDate DATETIME, OUT ToDate DATETIME)
BEGIN
  SET FromDate = MAKEDATE(Year, 1) + INTERVAL (Month - 1) MONTH;
  SET ToDate = LAST_DAY(FromDate);
END //

DELIMITER ;
