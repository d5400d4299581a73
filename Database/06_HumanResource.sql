-- Procedures of TALTETRA.HumanResource, and the texts of its screens.
DELIMITER //

-- EducationStatistic: head count of the working employees by department and section, by education
-- level or by age group, with each group's share of the total as a fraction (the grid shows it in %).
CREATE PROCEDURE sp_HR_StatisticTypeList()
BEGIN
  SELECT 0 AS StatisticTypeID, 'Education' AS StatisticType
  UNION ALL SELECT 1, 'Age';
END //

CREATE PROCEDURE sp_HR_Statistic_Education()
BEGIN
  SELECT x.DepartmentName, x.SectionName, x.TotalEmp, x.Male, x.Female, x.Unknow,
    x.Doctor, ROUND(x.Doctor / x.TotalEmp, 4) AS DoctorPer,
    x.Master, ROUND(x.Master / x.TotalEmp, 4) AS MasterPer,
    x.University, ROUND(x.University / x.TotalEmp, 4) AS UniversityPer,
    x.College, ROUND(x.College / x.TotalEmp, 4) AS CollegePer,
    x.Intermediate, ROUND(x.Intermediate / x.TotalEmp, 4) AS IntermediatePer,
    x.HightSchool, ROUND(x.HightSchool / x.TotalEmp, 4) AS HightSchoolPer,
    x.UnderHSchool, ROUND(x.UnderHSchool / x.TotalEmp, 4) AS UnderHSchoolPer
  FROM (SELECT d.DepartmentName, s.SectionName, COUNT(*) AS TotalEmp,
          SUM(p.Sex <=> 1) AS Male, SUM(p.Sex <=> 0) AS Female, SUM(p.Sex IS NULL) AS Unknow,
          SUM(p.EducationLevelID <=> 1) AS Doctor, SUM(p.EducationLevelID <=> 2) AS Master,
          SUM(p.EducationLevelID <=> 3) AS University, SUM(p.EducationLevelID <=> 4) AS College,
          SUM(p.EducationLevelID <=> 5) AS Intermediate, SUM(p.EducationLevelID <=> 6) AS HightSchool,
          SUM(p.EducationLevelID <=> 7) AS UnderHSchool
        FROM tblEmployee e
        LEFT JOIN tblEmployeePersonal p ON p.EmployeeID = e.EmployeeID
        LEFT JOIN tblDepartment d ON d.DepartmentID = e.DepartmentID
        LEFT JOIN tblSection s ON s.SectionID = e.SectionID
        WHERE e.TerminateDate IS NULL
        GROUP BY e.DepartmentID, e.SectionID, d.DepartmentName, s.SectionName) x
  ORDER BY x.DepartmentName, x.SectionName;
END //

CREATE PROCEDURE sp_HR_Statistic_Age()
BEGIN
  SELECT x.DepartmentName, x.SectionName, x.TotalEmp, x.Male, x.Female, x.Unknow,
    x.Under18, ROUND(x.Under18 / x.TotalEmp, 4) AS Under18Per,
    x.From18_30, ROUND(x.From18_30 / x.TotalEmp, 4) AS From18_30Per,
    x.From31_40, ROUND(x.From31_40 / x.TotalEmp, 4) AS From31_40Per,
    x.From41_50, ROUND(x.From41_50 / x.TotalEmp, 4) AS From41_50Per,
    x.From51_60, ROUND(x.From51_60 / x.TotalEmp, 4) AS From51_60Per,
    x.Over60, ROUND(x.Over60 / x.TotalEmp, 4) AS Over60Per
  FROM (SELECT d.DepartmentName, s.SectionName, COUNT(*) AS TotalEmp,
          SUM(a.Sex <=> 1) AS Male, SUM(a.Sex <=> 0) AS Female, SUM(a.Sex IS NULL) AS Unknow,
          COUNT(CASE WHEN a.Age < 18 THEN 1 END) AS Under18,
          COUNT(CASE WHEN a.Age BETWEEN 18 AND 30 THEN 1 END) AS From18_30,
          COUNT(CASE WHEN a.Age BETWEEN 31 AND 40 THEN 1 END) AS From31_40,
          COUNT(CASE WHEN a.Age BETWEEN 41 AND 50 THEN 1 END) AS From41_50,
          COUNT(CASE WHEN a.Age BETWEEN 51 AND 60 THEN 1 END) AS From51_60,
          COUNT(CASE WHEN a.Age > 60 THEN 1 END) AS Over60
        FROM (SELECT e.DepartmentID, e.SectionID, p.Sex, TIMESTAMPDIFF(YEAR, p.BirthDay, CURDATE()) AS Age
              FROM tblEmployee e LEFT JOIN tblEmployeePersonal p ON p.EmployeeID = e.EmployeeID
              WHERE e.TerminateDate IS NULL) a
        LEFT JOIN tblDepartment d ON d.DepartmentID = a.DepartmentID
        LEFT JOIN tblSection s ON s.SectionID = a.SectionID
        GROUP BY a.DepartmentID, a.SectionID, d.DepartmentName, s.SectionName) x
  ORDER BY x.DepartmentName, x.SectionName;
END //

-- Health: the employee's check-ups. A row with no examination date (the blank row the screen adds)
-- is not saved.
CREATE PROCEDURE HR_person_Health_List(IN LoginID INT, IN EmployeeID VARCHAR(20))
BEGIN
  SELECT h.HealthID, h.EmployeeID, h.ExaminationDate, h.HospitalName, h.Height, h.Weight, h.BloodID,
    h.Vision, h.ChildrenNumber, h.HealthStatusID, h.Note, h.CompanyPay
  FROM tblEmployeeHealth h WHERE h.EmployeeID = EmployeeID ORDER BY h.ExaminationDate;
END //

CREATE PROCEDURE HR_person_HealthStatus_List()
BEGIN
  SELECT HealthStatusID, HealthStatusName FROM tblHealthStatus ORDER BY HealthStatusID;
END //

CREATE PROCEDURE HR_person_Blood_List()
BEGIN
  SELECT BloodID, BloodName FROM tblBlood ORDER BY BloodID;
END //

CREATE PROCEDURE HR_person_Health_Save(IN HealthID INT, IN EmployeeID VARCHAR(20), IN ExaminationDate DATETIME,
  IN HospitalName VARCHAR(200), IN Height DECIMAL(6,2), IN Weight DECIMAL(6,2), IN BloodID INT,
  IN Vision VARCHAR(50), IN ChildrenNumber INT, IN HealthStatusID INT, IN Note VARCHAR(500),
  IN CompanyPay TINYINT(1), IN LoginID INT)
BEGIN
  IF HealthID IS NULL AND ExaminationDate IS NOT NULL THEN
    INSERT INTO tblEmployeeHealth (EmployeeID, ExaminationDate, HospitalName, Height, Weight, BloodID,
      Vision, ChildrenNumber, HealthStatusID, Note, CompanyPay)
    VALUES (EmployeeID, ExaminationDate, HospitalName, Height, Weight, BloodID,
      Vision, ChildrenNumber, HealthStatusID, Note, CompanyPay);
  ELSEIF ExaminationDate IS NOT NULL THEN
    UPDATE tblEmployeeHealth h SET h.ExaminationDate = ExaminationDate, h.HospitalName = HospitalName,
      h.Height = Height, h.Weight = Weight, h.BloodID = BloodID, h.Vision = Vision,
      h.ChildrenNumber = ChildrenNumber, h.HealthStatusID = HealthStatusID, h.Note = Note,
      h.CompanyPay = CompanyPay
    WHERE h.HealthID = HealthID;
  END IF;
END //

CREATE PROCEDURE HR_person_Health_Delete(IN HealthID INT, IN LoginID INT)
BEGIN
  DELETE FROM tblEmployeeHealth WHERE tblEmployeeHealth.HealthID = HealthID;
END //

-- InsuranceInfo: the employee's health-insurance cards, by card number.
CREATE PROCEDURE HR_person_Healthinsuranceinfo_List(IN EmployeeID VARCHAR(20))
BEGIN
  SELECT c.EmployeeID, e.FullName, c.HealthNo, c.InsNo, c.ProvinceSICode, p.ProvinceName,
    c.HospitalID, h.HospitalName, c.FromDate, c.ToDate, c.Note
  FROM tblEmployeeHealthInsurance c
  JOIN tblEmployee e ON e.EmployeeID = c.EmployeeID
  LEFT JOIN tblProvince p ON p.SICode = c.ProvinceSICode
  LEFT JOIN tblHospital h ON h.HospitalID = c.HospitalID
  WHERE c.EmployeeID = EmployeeID ORDER BY c.FromDate;
END //

CREATE PROCEDURE sp_HospitalList(IN LoginID INT)
BEGIN
  SELECT HospitalID, HospitalName, ProvinceSICode FROM tblHospital ORDER BY HospitalID;
END //

CREATE PROCEDURE HR_person_HealthInsuranceinfo_Save(IN EmployeeID VARCHAR(20), IN HealthNo VARCHAR(30),
  IN ProvinceSICode VARCHAR(10), IN HospitalID VARCHAR(20), IN Note VARCHAR(500), IN InsNo VARCHAR(30),
  IN FromDate DATETIME, IN ToDate DATETIME, IN LoginID INT)
BEGIN
  INSERT INTO tblEmployeeHealthInsurance (EmployeeID, HealthNo, InsNo, ProvinceSICode, HospitalID, FromDate, ToDate, Note)
  VALUES (EmployeeID, HealthNo, InsNo, ProvinceSICode, HospitalID, FromDate, ToDate, Note)
  ON DUPLICATE KEY UPDATE InsNo = VALUES(InsNo), ProvinceSICode = VALUES(ProvinceSICode),
    HospitalID = VALUES(HospitalID), FromDate = VALUES(FromDate), ToDate = VALUES(ToDate), Note = VALUES(Note);
END //

CREATE PROCEDURE HR_person_Healthinsuranceinfo_Delete(IN EmployeeID VARCHAR(20), IN HealthNo VARCHAR(30), IN LoginID INT)
BEGIN
  DELETE FROM tblEmployeeHealthInsurance
  WHERE tblEmployeeHealthInsurance.EmployeeID = EmployeeID AND tblEmployeeHealthInsurance.HealthNo = HealthNo;
END //

-- Internaltraining: the employee's courses. A row with no course (the blank row the screen adds) is
-- not saved.
CREATE PROCEDURE hr_person_InternalTraining_list(IN EmployeeID VARCHAR(20), IN LoginID INT)
BEGIN
  SELECT t.InternalTrainingID, t.EmployeeID, t.InternalTrainingCourseID, t.Place, t.FromDate, t.ToDate,
    t.CompanyPaid, t.ComAmount, t.EmpAmount, t.SubmitCertificate, t.CommitFrom, t.CommitTo, t.Note
  FROM tblInternalTraining t WHERE t.EmployeeID = EmployeeID ORDER BY t.FromDate;
END //

CREATE PROCEDURE sp_TrainingCourse()
BEGIN
  SELECT InternalTrainingCourseID, InternalTrainingCourseName AS InternaltrainingCourseName
  FROM tblTrainingCourse ORDER BY InternalTrainingCourseName;
END //

CREATE PROCEDURE HR_Person_Training_Save(IN InternalTrainingID INT, IN EmployeeID VARCHAR(20),
  IN InternalTrainingCourseID INT, IN FromDate DATETIME, IN ToDate DATETIME, IN CompanyPaid TINYINT(1),
  IN ComAmount DECIMAL(18,2), IN EmpAmount DECIMAL(18,2), IN Place VARCHAR(200), IN CommitFrom DATETIME,
  IN CommitTo DATETIME, IN Note VARCHAR(500), IN SubmitCertificate TINYINT(1), IN LoginID INT)
BEGIN
  IF InternalTrainingID IS NULL AND InternalTrainingCourseID IS NOT NULL THEN
    INSERT INTO tblInternalTraining (EmployeeID, InternalTrainingCourseID, Place, FromDate, ToDate, CompanyPaid,
      ComAmount, EmpAmount, SubmitCertificate, CommitFrom, CommitTo, Note)
    VALUES (EmployeeID, InternalTrainingCourseID, Place, FromDate, ToDate, CompanyPaid,
      ComAmount, EmpAmount, SubmitCertificate, CommitFrom, CommitTo, Note);
  ELSEIF InternalTrainingCourseID IS NOT NULL THEN
    UPDATE tblInternalTraining t SET t.InternalTrainingCourseID = InternalTrainingCourseID, t.Place = Place,
      t.FromDate = FromDate, t.ToDate = ToDate, t.CompanyPaid = CompanyPaid, t.ComAmount = ComAmount,
      t.EmpAmount = EmpAmount, t.SubmitCertificate = SubmitCertificate, t.CommitFrom = CommitFrom,
      t.CommitTo = CommitTo, t.Note = Note
    WHERE t.InternalTrainingID = InternalTrainingID;
  END IF;
END //

CREATE PROCEDURE HR_Person_Training_Delete(IN InternalTrainingID INT, IN LoginID INT)
BEGIN
  DELETE FROM tblInternalTraining WHERE tblInternalTraining.InternalTrainingID = InternalTrainingID;
END //

-- SalaryInformation: the salary history rows carry the employee's bank, tax and insurance data,
-- which the screen's editors show and save apart.
CREATE PROCEDURE MD_BankSetting_List()
BEGIN
  SELECT BankID, BankName FROM tblBank ORDER BY BankName;
END //

CREATE PROCEDURE sp_SalaryCodeList(IN LoginID INT)
BEGIN
  SELECT SalaryCode, Salary, NetSalary, NSSalary FROM tblSalaryCode ORDER BY SalaryCode;
END //

CREATE PROCEDURE sp_SalaryHistory(IN EmployeeID VARCHAR(20), IN LoginID INT)
BEGIN
  SELECT s.SalaryHistoryID, s.EmployeeID, s.SalaryDate AS `Date`, s.Salary, c.NetSalary, c.NSSalary,
    s.Probation, s.SalaryCode, s.DecisionNo, s.BonusSalary AS BounsSalary, s.WorkSalary, s.Note,
    b.BankID, b.AccountNo, b.IsATM, b.TaxRegNo, b.NonTaxable,
    i.Emp_SocialInsurance, i.Com_SocialInsurance, i.Emp_UnemployedInsurance, i.Com_UnemployedInsurance,
    i.Emp_HealthInsurance, i.Com_HealthInsurance
  FROM tblSalaryHistory s
  LEFT JOIN tblSalaryCode c ON c.SalaryCode = s.SalaryCode
  LEFT JOIN tblEmployeeBank b ON b.EmployeeID = s.EmployeeID
  LEFT JOIN tblEmployeeInsurance i ON i.EmployeeID = s.EmployeeID
  WHERE s.EmployeeID = EmployeeID ORDER BY s.SalaryDate;
END //

CREATE PROCEDURE HR_BankInfor_List(IN EmployeeID VARCHAR(20))
BEGIN
  SELECT b.EmployeeID, b.BankID, b.IsATM, b.AccountNo, b.TaxRegNo, b.NonTaxable
  FROM tblEmployeeBank b WHERE b.EmployeeID = EmployeeID;
END //

CREATE PROCEDURE HR_BankInfor_Update(IN EmployeeID VARCHAR(20), IN BankID INT, IN PaymentID TINYINT(1),
  IN AccountNo VARCHAR(50), IN TaxRegNo VARCHAR(50), IN IsNonTaxable TINYINT(1), IN LoginID INT)
BEGIN
  INSERT INTO tblEmployeeBank (EmployeeID, BankID, IsATM, AccountNo, TaxRegNo, NonTaxable)
  VALUES (EmployeeID, BankID, PaymentID, AccountNo, TaxRegNo, IsNonTaxable)
  ON DUPLICATE KEY UPDATE BankID = VALUES(BankID), IsATM = VALUES(IsATM), AccountNo = VALUES(AccountNo),
    TaxRegNo = VALUES(TaxRegNo), NonTaxable = VALUES(NonTaxable);
END //

CREATE PROCEDURE HR_EmpInsurance_Update(IN p_EmployeeID VARCHAR(20), IN p_Emp_SocialIns TINYINT(1),
  IN p_Com_SocialIns TINYINT(1), IN p_Emp_HealthIns TINYINT(1), IN p_Com_HealthIns TINYINT(1),
  IN p_Emp_Unemployed TINYINT(1), IN p_Com_Unemployed TINYINT(1), IN LoginID INT)
BEGIN
  INSERT INTO tblEmployeeInsurance (EmployeeID, Emp_SocialInsurance, Com_SocialInsurance, Emp_HealthInsurance,
    Com_HealthInsurance, Emp_UnemployedInsurance, Com_UnemployedInsurance)
  VALUES (p_EmployeeID, p_Emp_SocialIns, p_Com_SocialIns, p_Emp_HealthIns, p_Com_HealthIns,
    p_Emp_Unemployed, p_Com_Unemployed)
  ON DUPLICATE KEY UPDATE Emp_SocialInsurance = VALUES(Emp_SocialInsurance),
    Com_SocialInsurance = VALUES(Com_SocialInsurance), Emp_HealthInsurance = VALUES(Emp_HealthInsurance),
    Com_HealthInsurance = VALUES(Com_HealthInsurance), Emp_UnemployedInsurance = VALUES(Emp_UnemployedInsurance),
    Com_UnemployedInsurance = VALUES(Com_UnemployedInsurance);
END //

CREATE PROCEDURE PR_Sal_Entry_Save(IN SalaryHistoryID INT, IN EmployeeID VARCHAR(20), IN SalaryDate DATETIME,
  IN Salary DECIMAL(18,2), IN Probation TINYINT(1), IN SalaryCode VARCHAR(20), IN DecisionNo VARCHAR(50),
  IN BounsSalary DECIMAL(18,2), IN WorkSalary DECIMAL(18,2), IN Note VARCHAR(500), IN LoginID INT)
BEGIN
  IF SalaryHistoryID IS NULL THEN
    INSERT INTO tblSalaryHistory (EmployeeID, SalaryDate, Salary, Probation, SalaryCode, DecisionNo,
      BonusSalary, WorkSalary, Note)
    VALUES (EmployeeID, SalaryDate, Salary, Probation, SalaryCode, DecisionNo, BounsSalary, WorkSalary, Note);
  ELSE
    UPDATE tblSalaryHistory s SET s.SalaryDate = SalaryDate, s.Salary = Salary, s.Probation = Probation,
      s.SalaryCode = SalaryCode, s.DecisionNo = DecisionNo, s.BonusSalary = BounsSalary,
      s.WorkSalary = WorkSalary, s.Note = Note
    WHERE s.SalaryHistoryID = SalaryHistoryID;
  END IF;
END //

CREATE PROCEDURE PR_Sal_Entry_Delete(IN SalaryHistoryID INT, IN LoginID INT)
BEGIN
  DELETE FROM tblSalaryHistory WHERE tblSalaryHistory.SalaryHistoryID = SalaryHistoryID;
END //

-- WorkingHistory: transfers and appointments. The screen numbers a new row max+1 within the
-- employee's rows, so a row is updated only when that ID is the employee's own, else inserted.
CREATE PROCEDURE HR_DivDepSecHis_List(IN EmployeeID VARCHAR(20), IN LoginID INT)
BEGIN
  SELECT t.DesHistoryID, t.EmployeeID, t.PositionID, t.DepartmentID, t.DecisionNo AS DecissionNo,
    t.ChangedDate, t.SignedDate
  FROM tblTransferHistory t WHERE t.EmployeeID = EmployeeID ORDER BY t.ChangedDate;
END //

CREATE PROCEDURE HR_DivDepSecHis_Save(IN DesHistoryID INT, IN EmployeeID VARCHAR(20), IN DecissionNO VARCHAR(50),
  IN DepartmentID INT, IN ChangedDate DATETIME, IN PositionID INT, IN SignedDate DATETIME, IN LoginID INT)
BEGIN
  IF EXISTS (SELECT 1 FROM tblTransferHistory t WHERE t.DesHistoryID = DesHistoryID AND t.EmployeeID = EmployeeID) THEN
    UPDATE tblTransferHistory t SET t.DecisionNo = DecissionNO, t.DepartmentID = DepartmentID,
      t.ChangedDate = ChangedDate, t.PositionID = PositionID, t.SignedDate = SignedDate
    WHERE t.DesHistoryID = DesHistoryID;
  ELSE
    INSERT INTO tblTransferHistory (EmployeeID, DecisionNo, DepartmentID, PositionID, ChangedDate, SignedDate)
    VALUES (EmployeeID, DecissionNO, DepartmentID, PositionID, ChangedDate, SignedDate);
  END IF;
END //

CREATE PROCEDURE HR_DivDepSecHis_Delete(IN DesHistoryID INT, IN LoginID INT)
BEGIN
  DELETE FROM tblTransferHistory WHERE tblTransferHistory.DesHistoryID = DesHistoryID;
END //

CREATE PROCEDURE HR_PositionHis_List(IN EmployeeID VARCHAR(20), IN LoginID INT)
BEGIN
  SELECT t.PosHistoryID, t.EmployeeID, t.PositionID, t.DepartmentID, t.ChangedDate,
    t.DecisionNo AS DecissionNo, t.SignedDate
  FROM tblPositionHistory t WHERE t.EmployeeID = EmployeeID ORDER BY t.ChangedDate;
END //

CREATE PROCEDURE HR_PositionHis_Save(IN PosHistoryID INT, IN DecissionNO VARCHAR(50), IN PositionID INT,
  IN DepartmentID INT, IN ChangedDate DATETIME, IN EmployeeID VARCHAR(20), IN SignedDate DATETIME, IN LoginID INT)
BEGIN
  IF EXISTS (SELECT 1 FROM tblPositionHistory t WHERE t.PosHistoryID = PosHistoryID AND t.EmployeeID = EmployeeID) THEN
    UPDATE tblPositionHistory t SET t.DecisionNo = DecissionNO, t.PositionID = PositionID,
      t.DepartmentID = DepartmentID, t.ChangedDate = ChangedDate, t.SignedDate = SignedDate
    WHERE t.PosHistoryID = PosHistoryID;
  ELSE
    INSERT INTO tblPositionHistory (EmployeeID, DecisionNo, DepartmentID, PositionID, ChangedDate, SignedDate)
    VALUES (EmployeeID, DecissionNO, DepartmentID, PositionID, ChangedDate, SignedDate);
  END IF;
END //

CREATE PROCEDURE HR_PositionHis_Delete(IN PosHistoryID INT, IN LoginID INT)
BEGIN
  DELETE FROM tblPositionHistory WHERE tblPositionHistory.PosHistoryID = PosHistoryID;
END //

-- The decisions' data, with the columns the templates name.
CREATE PROCEDURE sp_Export_TransferDecission(IN LoginID INT, IN DesHistoryID INT)
BEGIN
  SELECT t.DecisionNo AS DecissionNo, t.SignedDate, t.EmployeeID, e.FullName, d.DepartmentName,
    p.PositionName, t.ChangedDate
  FROM tblTransferHistory t
  JOIN tblEmployee e ON e.EmployeeID = t.EmployeeID
  LEFT JOIN tblDepartment d ON d.DepartmentID = t.DepartmentID
  LEFT JOIN tblPosition p ON p.PositionID = t.PositionID
  WHERE t.DesHistoryID = DesHistoryID;
END //

CREATE PROCEDURE sp_Export_AppointedDecission(IN LoginID INT, IN PosHistoryID INT)
BEGIN
  SELECT t.DecisionNo AS DecissionNo, t.SignedDate, t.EmployeeID, e.FullName, p.PositionName,
    d.DepartmentName, t.ChangedDate
  FROM tblPositionHistory t
  JOIN tblEmployee e ON e.EmployeeID = t.EmployeeID
  LEFT JOIN tblDepartment d ON d.DepartmentID = t.DepartmentID
  LEFT JOIN tblPosition p ON p.PositionID = t.PositionID
  WHERE t.PosHistoryID = PosHistoryID;
END //

DELIMITER ;

-- The education levels the statistic counts (by these IDs) and the blood groups.
INSERT INTO tblEducationLevel (EducationLevelID, EducationLevelName) VALUES
(1, 'Doctor'), (2, 'Master'), (3, 'University'), (4, 'College'), (5, 'Intermediate'),
(6, 'High school'), (7, 'Under high school');

INSERT INTO tblBlood (BloodName) VALUES ('A'), ('B'), ('AB'), ('O');

INSERT IGNORE INTO tblUIMessage (MessageKey, LanguageID, MessageText) VALUES
('2194', 0, 'Please choose an employee first.'),
('HICardNoNull', 0, 'Please enter the health-insurance card number.'),
('DELETE_CONFIRM', 0, 'Do you want to delete the selected data?'),
('CONFIRM_RESET', 0, 'The changes will be lost. Continue?'),
('DISCARD_CONFIRM', 0, 'Do you want to discard the changes?'),
('SI001', 0, 'The salary date must not be before the hire date.'),
('MunHRM', 0, 'Human resource'),
('MunHRM010', 0, 'Health'),
('MunHRM020', 0, 'Health insurance'),
('MunHRM030', 0, 'Internal training'),
('MunHRM040', 0, 'Salary information'),
('MunHRM050', 0, 'Working history'),
('MunHRM060', 0, 'Education statistic'),
-- Captions shared by the screens (label1 and groupBox1 are left out: other screens give them
-- other texts, and the designers' texts stand).
('lblEmployeeID', 0, 'Employee ID'),
('lblNote', 0, 'Note'),
('lblFromDate', 0, 'From date'),
('lblTodate', 0, 'To date'),
('label2', 0, '(*)'),
('label3', 0, '(*)'),
('label4', 0, '(*)'),
('label5', 0, '(*)'),
('label6', 0, '(*)'),
('colNote', 0, 'Note'),
('colHospitalName', 0, 'Hospital'),
('colDepartmentName', 0, 'Department'),
-- EducationStatistic
('lblStatisticBy', 0, 'Statistic by'),
('colSectionName', 0, 'Section'),
('colTotalEmp', 0, 'Total'),
('colMale', 0, 'Male'),
('colFemale', 0, 'Female'),
('colUnknow', 0, 'Unknown'),
('colDoctor', 0, 'Doctor'),
('coDoctorPer', 0, 'Doctor (%)'),
('colMaster', 0, 'Master'),
('colMasterPer', 0, 'Master (%)'),
('colUniversity', 0, 'University'),
('colUniversityPer', 0, 'University (%)'),
('colCollege', 0, 'College'),
('colCollegePer', 0, 'College (%)'),
('colIntermediate', 0, 'Intermediate'),
('colIntermediatePer', 0, 'Intermediate (%)'),
('colHightSchool', 0, 'High school'),
('colHightSchoolPer', 0, 'High school (%)'),
('colUnderHSchool', 0, 'Under high school'),
('colUnderHSchoolPer', 0, 'Under high school (%)'),
('colDepartmentNameAge', 0, 'Department'),
('colSectionNameAge', 0, 'Section'),
('TotalEmp', 0, 'Total'),
('Male', 0, 'Male'),
('Female', 0, 'Female'),
('Unknow', 0, 'Unknown'),
('Under18', 0, 'Under 18'),
('Under18Per', 0, 'Under 18 (%)'),
('From18_30', 0, '18 - 30'),
('From18_30Per', 0, '18 - 30 (%)'),
('From31_40', 0, '31 - 40'),
('From31_40Per', 0, '31 - 40 (%)'),
('From41_50', 0, '41 - 50'),
('From41_50Per', 0, '41 - 50 (%)'),
('From51_60', 0, '51 - 60'),
('From51_60Per', 0, '51 - 60 (%)'),
('Over60', 0, 'Over 60'),
('Over60Per', 0, 'Over 60 (%)'),
-- Health
('ckbCpnPaidFee', 0, 'Paid by the company'),
('lblBlood', 0, 'Blood group'),
('lblHospitalName', 0, 'Hospital'),
('lblHealthStatus', 0, 'Health status'),
('lblWeight', 0, 'Weight (kg)'),
('lblHeight', 0, 'Height (cm)'),
('lblChildrenNumber', 0, 'Children'),
('lblVision', 0, 'Vision'),
('lblExaminationDate', 0, 'Examination date'),
('colExaminationDate', 0, 'Examination date'),
('colHeight', 0, 'Height'),
('colWeight', 0, 'Weight'),
('colBloodID', 0, 'Blood group'),
('colVision', 0, 'Vision'),
('colChildrenNumber', 0, 'Children'),
('colHealthStatusID', 0, 'Health status'),
('colCompanyPay', 0, 'Paid by the company'),
-- InsuranceInfo
('lblHospotalName', 0, 'Hospital'),
('lblProvinceID', 0, 'Province'),
('lblHINo', 0, 'Insurance No'),
('lblHICardNo', 0, 'HI card No'),
('colHealthNo', 0, 'HI card No'),
('colProvinceID', 0, 'Province code'),
('colProvinceName', 0, 'Province'),
('colHospitalID', 0, 'Hospital code'),
('colInsNo', 0, 'Insurance No'),
('colFromDate', 0, 'From date'),
('colToDate', 0, 'To date'),
-- Internaltraining
('lblComPaid', 0, 'Company amount'),
('lblEmpPaid', 0, 'Employee amount'),
('lblCommitWorkTo', 0, 'Commitment to'),
('lblCommitForm', 0, 'Commitment from'),
('ckbSubmitCertificate', 0, 'Certificate submitted'),
('ckbCompanyPaid', 0, 'Paid by the company'),
('lblPlace', 0, 'Place'),
('lblTrainingCourse', 0, 'Training course'),
('colInternalTrainingCourseID', 0, 'Training course'),
('colPlace', 0, 'Place'),
('colStudyFrom', 0, 'From date'),
('colStudyTo', 0, 'To date'),
('colCompanyPaid', 0, 'Paid by the company'),
('colSubmitCertificate', 0, 'Certificate submitted'),
('colCommitFrom', 0, 'Commitment from'),
('colCommitTo', 0, 'Commitment to'),
('colComAmount', 0, 'Company amount'),
('colEmpAmount', 0, 'Employee amount'),
-- SalaryInformation
('grbPaymentInfo', 0, 'Payment information'),
('ckbPaymentByBank', 0, 'Pay by bank'),
('lblAccountNo', 0, 'Account No'),
('lblBank', 0, 'Bank'),
('grbInsurance', 0, 'Insurance'),
('ckbHealthCpn', 0, 'Company pays'),
('ckbHealthEmp', 0, 'Employee pays'),
('ckbJoblessCpn', 0, 'Company pays'),
('ckbJoblessEmp', 0, 'Employee pays'),
('ckbSocialCpn', 0, 'Company pays'),
('ckbSocialEmp', 0, 'Employee pays'),
('lblHealthIns', 0, 'Health insurance'),
('lblJoblessIns', 0, 'Unemployment insurance'),
('lblSocialIns', 0, 'Social insurance'),
('grbTaxInfo', 0, 'Tax information'),
('lblTaxNO', 0, 'Tax No'),
('ckbNonTaxable', 0, 'Non-taxable'),
('colContractSalary', 0, 'Contract salary'),
('colEffectiveDate', 0, 'Effective date'),
('colDecisionNo', 0, 'Decision No'),
('colSalaryCode', 0, 'Salary code'),
('colProbation', 0, 'Probation'),
('SalaID', 0, 'Salary history ID'),
('colWorkSalary', 0, 'Work salary'),
('colBounsSalary', 0, 'Bonus salary'),
('btnUpsala', 0, 'Print contract'),
-- WorkingHistory
('grbTransfer', 0, 'Transfer'),
('grbAppointed', 0, 'Appointment'),
('colPositionNameT', 0, 'Position'),
('colDecissionNo', 0, 'Decision No'),
('colDivChangedDate', 0, 'Changed date'),
('colDesHistoryID', 0, 'ID'),
('colSignedDate', 0, 'Signed date'),
('colPositionName', 0, 'Position'),
('colChangedDate', 0, 'Changed date'),
('colDecissionNoPos', 0, 'Decision No'),
('colSignDate', 0, 'Signed date'),
('colDepartmentApp', 0, 'Department'),
('btnPrint', 0, 'Print'),
('btnPrint2', 0, 'Print'),
('btnAddTransfer', 0, 'Add transfer'),
('btnAddAppointed', 0, 'Add appointment');
