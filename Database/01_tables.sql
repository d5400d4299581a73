-- The program's tables. Each part's tables follow the shared ones under its own heading.

-- Shared: users, messages, organisation, employees
CREATE TABLE tblUser (
  UserID INT AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(50) NOT NULL UNIQUE,
  Password CHAR(64) NOT NULL,
  UserRights BIGINT NOT NULL DEFAULT 0
);

CREATE TABLE tblUIMessage (
  MessageKey VARCHAR(100) NOT NULL,
  LanguageID INT NOT NULL DEFAULT 0,
  MessageText VARCHAR(1000) NOT NULL,
  PRIMARY KEY (MessageKey, LanguageID)
);

CREATE TABLE tblDepartment (
  DepartmentID INT AUTO_INCREMENT PRIMARY KEY,
  DepartmentCode VARCHAR(20) NOT NULL,
  DepartmentName VARCHAR(100) NOT NULL
);

CREATE TABLE tblSection (
  SectionID INT AUTO_INCREMENT PRIMARY KEY,
  SectionCode VARCHAR(20) NOT NULL,
  SectionName VARCHAR(100) NOT NULL,
  DepartmentID INT NOT NULL
);

CREATE TABLE tblGroup (
  GroupID INT AUTO_INCREMENT PRIMARY KEY,
  GroupCode VARCHAR(20) NOT NULL,
  GroupName VARCHAR(100) NOT NULL,
  SectionID INT NOT NULL
);

CREATE TABLE tblPosition (
  PositionID INT AUTO_INCREMENT PRIMARY KEY,
  PositionName VARCHAR(100) NOT NULL
);

CREATE TABLE tblEmployee (
  EmployeeID VARCHAR(20) NOT NULL PRIMARY KEY,
  FullName VARCHAR(100) NOT NULL,
  DepartmentID INT NULL,
  SectionID INT NULL,
  GroupID INT NULL,
  PositionID INT NULL,
  EmployeeStatusID INT NOT NULL DEFAULT 1,
  HireDate DATETIME NOT NULL,
  TerminateDate DATETIME NULL
);

-- Part 007 MasterData
CREATE TABLE tblAllowanceRule (
  AllowanceRuleID INT NOT NULL PRIMARY KEY,
  Description VARCHAR(200) NOT NULL
);

CREATE TABLE tblAllowanceSetting (
  AllowanceID INT AUTO_INCREMENT PRIMARY KEY,
  AllowanceCode VARCHAR(20) NOT NULL,
  AllowanceName VARCHAR(100) NOT NULL,
  Taxable TINYINT(1) NOT NULL DEFAULT 0,
  ForSalary TINYINT(1) NOT NULL DEFAULT 1,
  Customize TINYINT(1) NOT NULL DEFAULT 0,
  DefaultAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
  AllowanceRuleID INT NOT NULL DEFAULT 0,
  Visible TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE tblTaxSetting (
  TaxID INT AUTO_INCREMENT PRIMARY KEY,
  TaxName VARCHAR(100) NOT NULL,
  SurTax TINYINT(1) NOT NULL DEFAULT 0,
  IncomeFrom DECIMAL(18,2) NOT NULL,
  IncomeTo DECIMAL(18,2) NOT NULL,
  TaxPercent DECIMAL(5,2) NOT NULL,
  ProgressiveAmount DECIMAL(18,2) NOT NULL,
  Description VARCHAR(200) NULL,
  EffectDate DATETIME NOT NULL
);

CREATE TABLE tblHolidayStatus (
  HolidayStatusID INT NOT NULL PRIMARY KEY,
  HolidayDescription VARCHAR(100) NOT NULL
);

CREATE TABLE tblWorkingShift (
  ShiftID INT NOT NULL PRIMARY KEY,
  ShiftName VARCHAR(100) NOT NULL
);

-- Overtime rate bands: OvValue is the rate (in %) paid for overtime on DayType between OvFrom and OvTo.
CREATE TABLE tblOvertimeSetting (
  OTKind INT AUTO_INCREMENT PRIMARY KEY,
  DayType INT NOT NULL,
  OvFrom DATETIME NULL,
  OvTo DATETIME NULL,
  OvValue DECIMAL(18,2) NULL,
  Description VARCHAR(200) NULL
);

-- Periods of a shift not counted as overtime (breaks): DeductedValue hours between DeductedStart and DeductedEnd.
CREATE TABLE tblOverTimeDeducted (
  DeductedID INT AUTO_INCREMENT PRIMARY KEY,
  ShiftID INT NOT NULL,
  DeductedStart DATETIME NULL,
  DeductedEnd DATETIME NULL,
  DeductedValue DECIMAL(18,2) NULL,
  Description VARCHAR(200) NULL
);

-- The tables the table editor (DataSetting) edits, one menu item each; ViewName is what it lists
-- (the table itself when there is no view).
CREATE TABLE tblDataSetting (
  TableName VARCHAR(64) NOT NULL PRIMARY KEY,
  ViewName VARCHAR(64) NOT NULL,
  AllowAdd TINYINT(1) NOT NULL DEFAULT 1,
  ReadOnlyColumns VARCHAR(500) NOT NULL DEFAULT ''
);

CREATE TABLE tblEZLogMasterData (
  LogID INT AUTO_INCREMENT PRIMARY KEY,
  Action VARCHAR(20) NOT NULL,
  KeyName VARCHAR(500) NULL,
  OldValue VARCHAR(4000) NULL,
  NewValue VARCHAR(4000) NULL,
  FunctionClassName VARCHAR(200) NULL,
  ScreenName VARCHAR(200) NULL,
  LoginID INT NULL,
  LogDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Part 005 DeclareSI
CREATE TABLE tblSI3AForm (
  SI3AFormID INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID VARCHAR(20) NOT NULL,
  SI3AKind VARCHAR(50) NOT NULL,
  SINO VARCHAR(20) NULL,
  BirthDay DATETIME NULL,
  OldSalary DECIMAL(18,0) NOT NULL DEFAULT 0,
  OldPositionAllowance DECIMAL(18,0) NOT NULL DEFAULT 0,
  OldSeniorVK DECIMAL(18,0) NOT NULL DEFAULT 0,
  OldSenior DECIMAL(18,0) NOT NULL DEFAULT 0,
  OldOther DECIMAL(18,0) NOT NULL DEFAULT 0,
  NewSalary DECIMAL(18,0) NOT NULL DEFAULT 0,
  NewPositionAllowance DECIMAL(18,0) NOT NULL DEFAULT 0,
  NewSeniorVK DECIMAL(18,0) NOT NULL DEFAULT 0,
  NewSenior DECIMAL(18,0) NOT NULL DEFAULT 0,
  NewOther DECIMAL(18,0) NOT NULL DEFAULT 0,
  FromDate DATETIME NOT NULL,
  ToDate DATETIME NULL,
  PaidRate DECIMAL(5,2) NOT NULL DEFAULT 0,
  ReturnHICard TINYINT(1) NOT NULL DEFAULT 0,
  Content VARCHAR(255) NULL,
  IsConfirmed TINYINT(1) NOT NULL DEFAULT 0,
  ReportDate DATETIME NULL
);

CREATE TABLE tblSISummary (
  SummarySI_ID INT AUTO_INCREMENT PRIMARY KEY,
  DeclareDate DATETIME NULL,
  SI_Num_Current INT NOT NULL DEFAULT 0,
  SI_Sal_Current DECIMAL(18,0) NOT NULL DEFAULT 0,
  SI_PaidAmount_Current DECIMAL(18,2) NOT NULL DEFAULT 0,
  HI_Num_Current INT NOT NULL DEFAULT 0,
  HI_Sal_Current DECIMAL(18,0) NOT NULL DEFAULT 0,
  HI_PaidAmount_Current DECIMAL(18,2) NOT NULL DEFAULT 0,
  UI_Num_Current INT NOT NULL DEFAULT 0,
  UI_Sal_Current DECIMAL(18,0) NOT NULL DEFAULT 0,
  UI_PaidAmount_Current DECIMAL(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE tblSIPercentage (
  SI DECIMAL(5,2) NOT NULL,
  HI DECIMAL(5,2) NOT NULL,
  UI DECIMAL(5,2) NOT NULL
);

-- Part 006 HumanResource
-- The employee's sex (1 male, 0 female, NULL unknown), birthday and highest education, which the
-- workforce statistics count.
CREATE TABLE tblEducationLevel (
  EducationLevelID INT AUTO_INCREMENT PRIMARY KEY,
  EducationLevelName VARCHAR(100) NOT NULL
);

CREATE TABLE tblEmployeePersonal (
  EmployeeID VARCHAR(20) NOT NULL PRIMARY KEY,
  Sex TINYINT(1) NULL,
  BirthDay DATETIME NULL,
  EducationLevelID INT NULL
);

-- Medical check-ups.
CREATE TABLE tblBlood (
  BloodID INT AUTO_INCREMENT PRIMARY KEY,
  BloodName VARCHAR(20) NOT NULL
);

CREATE TABLE tblHealthStatus (
  HealthStatusID INT AUTO_INCREMENT PRIMARY KEY,
  HealthStatusName VARCHAR(100) NOT NULL
);

CREATE TABLE tblEmployeeHealth (
  HealthID INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID VARCHAR(20) NOT NULL,
  ExaminationDate DATETIME NOT NULL,
  HospitalName VARCHAR(200) NULL,
  Height DECIMAL(6,2) NULL,
  Weight DECIMAL(6,2) NULL,
  BloodID INT NULL,
  Vision VARCHAR(50) NULL,
  ChildrenNumber INT NULL,
  HealthStatusID INT NULL,
  Note VARCHAR(500) NULL,
  CompanyPay TINYINT(1) NULL
);

-- Health-insurance cards; a hospital belongs to the province whose SI code it carries.
CREATE TABLE tblProvince (
  ProvinceID INT AUTO_INCREMENT PRIMARY KEY,
  ProvinceName VARCHAR(100) NOT NULL,
  SICode VARCHAR(10) NOT NULL
);

CREATE TABLE tblHospital (
  HospitalID VARCHAR(20) NOT NULL PRIMARY KEY,
  HospitalName VARCHAR(200) NOT NULL,
  ProvinceSICode VARCHAR(10) NOT NULL
);

CREATE TABLE tblEmployeeHealthInsurance (
  EmployeeID VARCHAR(20) NOT NULL,
  HealthNo VARCHAR(30) NOT NULL,
  InsNo VARCHAR(30) NULL,
  ProvinceSICode VARCHAR(10) NULL,
  HospitalID VARCHAR(20) NULL,
  FromDate DATETIME NOT NULL,
  ToDate DATETIME NOT NULL,
  Note VARCHAR(500) NULL,
  PRIMARY KEY (EmployeeID, HealthNo)
);

-- Internal training courses and the employee's commitment to stay after them.
CREATE TABLE tblTrainingCourse (
  InternalTrainingCourseID INT AUTO_INCREMENT PRIMARY KEY,
  InternalTrainingCourseName VARCHAR(200) NOT NULL
);

CREATE TABLE tblInternalTraining (
  InternalTrainingID INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID VARCHAR(20) NOT NULL,
  InternalTrainingCourseID INT NOT NULL,
  Place VARCHAR(200) NULL,
  FromDate DATETIME NULL,
  ToDate DATETIME NULL,
  CompanyPaid TINYINT(1) NULL,
  ComAmount DECIMAL(18,2) NULL,
  EmpAmount DECIMAL(18,2) NULL,
  SubmitCertificate TINYINT(1) NULL,
  CommitFrom DATETIME NULL,
  CommitTo DATETIME NULL,
  Note VARCHAR(500) NULL
);

-- Salary: the codes (scales), each employee's salary history (the salary from SalaryDate on), how
-- the employee is paid and taxed, and which insurances the employee and the company pay.
CREATE TABLE tblBank (
  BankID INT AUTO_INCREMENT PRIMARY KEY,
  BankName VARCHAR(100) NOT NULL
);

CREATE TABLE tblSalaryCode (
  SalaryCode VARCHAR(20) NOT NULL PRIMARY KEY,
  Salary DECIMAL(18,2) NOT NULL,
  NetSalary DECIMAL(18,2) NULL,
  NSSalary DECIMAL(18,2) NULL
);

CREATE TABLE tblSalaryHistory (
  SalaryHistoryID INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID VARCHAR(20) NOT NULL,
  SalaryDate DATETIME NOT NULL,
  Salary DECIMAL(18,2) NOT NULL,
  Probation TINYINT(1) NULL,
  SalaryCode VARCHAR(20) NULL,
  DecisionNo VARCHAR(50) NULL,
  BonusSalary DECIMAL(18,2) NULL,
  WorkSalary DECIMAL(18,2) NULL,
  Note VARCHAR(500) NULL
);

CREATE TABLE tblEmployeeBank (
  EmployeeID VARCHAR(20) NOT NULL PRIMARY KEY,
  BankID INT NULL,
  IsATM TINYINT(1) NULL,
  AccountNo VARCHAR(50) NULL,
  TaxRegNo VARCHAR(50) NULL,
  NonTaxable TINYINT(1) NULL
);

CREATE TABLE tblEmployeeInsurance (
  EmployeeID VARCHAR(20) NOT NULL PRIMARY KEY,
  Emp_SocialInsurance TINYINT(1) NULL,
  Com_SocialInsurance TINYINT(1) NULL,
  Emp_HealthInsurance TINYINT(1) NULL,
  Com_HealthInsurance TINYINT(1) NULL,
  Emp_UnemployedInsurance TINYINT(1) NULL,
  Com_UnemployedInsurance TINYINT(1) NULL
);

-- Working history: transfers between departments and appointments to positions, by decision.
CREATE TABLE tblTransferHistory (
  DesHistoryID INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID VARCHAR(20) NOT NULL,
  DecisionNo VARCHAR(50) NULL,
  DepartmentID INT NULL,
  PositionID INT NULL,
  ChangedDate DATETIME NULL,
  SignedDate DATETIME NULL
);

CREATE TABLE tblPositionHistory (
  PosHistoryID INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID VARCHAR(20) NOT NULL,
  DecisionNo VARCHAR(50) NULL,
  DepartmentID INT NULL,
  PositionID INT NULL,
  ChangedDate DATETIME NULL,
  SignedDate DATETIME NULL
);

-- Part 001 update
-- The updater's configuration (one row): the FTP server, its user, the client's folder there,
-- and the database version last installed.
CREATE TABLE tblUpdateInformation (
  ftpServerIP VARCHAR(100) NOT NULL,
  ftpUserID VARCHAR(50) NOT NULL,
  ClientID VARCHAR(50) NOT NULL,
  DatabaseVersion VARCHAR(50) NOT NULL DEFAULT ''
);

-- The company using the program (MD_Company_List; also read by TimeAttendance's IOApproval).
CREATE TABLE tblCompany (
  CompanyID INT AUTO_INCREMENT PRIMARY KEY,
  ComAcronymName VARCHAR(50) NOT NULL,
  CompanyFullName VARCHAR(200) NULL,
  Address VARCHAR(200) NULL,
  PhoneNumber VARCHAR(50) NULL
);

-- Part 008 Payroll
-- Kinds of irregular income, and the irregular incomes (adjustments) of each employee and month:
-- an amount, or a percent of the salary.
CREATE TABLE tblIrregularIncome (
  IncomeID INT AUTO_INCREMENT PRIMARY KEY,
  Description VARCHAR(100) NOT NULL
);

CREATE TABLE tblEmpAdjustment (
  EmpAdjustmentID INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID VARCHAR(20) NOT NULL,
  Month INT NOT NULL,
  Year INT NOT NULL,
  SalaryTerm INT NOT NULL DEFAULT 0,
  IncomeID INT NULL,
  ByAmount TINYINT(1) NULL,
  Amount DECIMAL(18,2) NULL,
  SalaryPercent DECIMAL(18,2) NULL,
  IsTax TINYINT(1) NULL,
  Remark VARCHAR(200) NULL
);

-- The allowances (of tblAllowanceSetting) each employee receives every month.
CREATE TABLE tblEmployeeAllowance (
  EmployeeID VARCHAR(20) NOT NULL,
  AllowanceID INT NOT NULL,
  ReceiveAmount DECIMAL(18,2) NULL,
  PRIMARY KEY (EmployeeID, AllowanceID)
);

-- A locked salary month (with the password that unlocks it), and a locked advance-salary month.
CREATE TABLE tblSalaryLock (
  Month INT NOT NULL,
  Year INT NOT NULL,
  Password VARCHAR(50) NOT NULL,
  PRIMARY KEY (Month, Year)
);

CREATE TABLE tblAdvanceSalaryLock (
  Month INT NOT NULL,
  Year INT NOT NULL,
  PRIMARY KEY (Month, Year)
);

-- The calculated payroll of each employee and month, and the employees SALCAL could not calculate.
CREATE TABLE tblPayroll (
  EmployeeID VARCHAR(20) NOT NULL,
  Month INT NOT NULL,
  Year INT NOT NULL,
  BasicSalary DECIMAL(18,2) NOT NULL DEFAULT 0,
  Allowance DECIMAL(18,2) NOT NULL DEFAULT 0,
  Adjustment DECIMAL(18,2) NOT NULL DEFAULT 0,
  Overtime DECIMAL(18,2) NOT NULL DEFAULT 0,
  Salary13 DECIMAL(18,2) NOT NULL DEFAULT 0,
  GrossIncome DECIMAL(18,2) NOT NULL DEFAULT 0,
  SocialIns DECIMAL(18,2) NOT NULL DEFAULT 0,
  HealthIns DECIMAL(18,2) NOT NULL DEFAULT 0,
  UnemployedIns DECIMAL(18,2) NOT NULL DEFAULT 0,
  TaxableIncome DECIMAL(18,2) NOT NULL DEFAULT 0,
  IncomeTax DECIMAL(18,2) NOT NULL DEFAULT 0,
  NetIncome DECIMAL(18,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (EmployeeID, Month, Year)
);

CREATE TABLE tblSalCalError (
  EmployeeID VARCHAR(20) NOT NULL,
  Month INT NOT NULL,
  Year INT NOT NULL,
  ErrorDescription VARCHAR(200) NOT NULL,
  PRIMARY KEY (EmployeeID, Month, Year)
);

-- Part 009 Recruitment
-- The lists the recruitment screens pick from (kept with the table editor).
CREATE TABLE tblSchoolType (
  TypeSchoolID INT AUTO_INCREMENT PRIMARY KEY,
  TypeSchool VARCHAR(100) NOT NULL
);

CREATE TABLE tblInterview (
  InterviewID INT AUTO_INCREMENT PRIMARY KEY,
  InterviewName VARCHAR(100) NOT NULL
);

CREATE TABLE tblCandidateStatus (
  CandidateStatusID INT AUTO_INCREMENT PRIMARY KEY,
  CandidateStatusName VARCHAR(100) NOT NULL
);

CREATE TABLE tblRecruitmentStatus (
  RecruitmentStatusID INT AUTO_INCREMENT PRIMARY KEY,
  RecruitmentStatusName VARCHAR(100) NOT NULL
);

-- Recruitment requests (terms), under the code the screen gives them; Sex: 0 either, 1 male, 2 female.
CREATE TABLE tblHR_Recruitment (
  RecruitmentID VARCHAR(20) NOT NULL PRIMARY KEY,
  RecruitmentName VARCHAR(50) NULL,
  DepartmentID INT NULL,
  PositionID INT NULL,
  SchoolTypeID INT NULL,
  SkillRequirement TEXT NULL,
  Salary DECIMAL(18,2) NULL,
  Allowance DECIMAL(18,2) NULL,
  Sex INT NULL,
  Age VARCHAR(50) NULL,
  Quantity INT NULL,
  RequestDate DATETIME NULL,
  RecruitmentStatusID INT NULL,
  Note TEXT NULL
);

-- Candidates, by their code (the first column: the candidate picker gives it back); Sex 1 male, 0 female.
CREATE TABLE tblHR_Candidate (
  CandidateID VARCHAR(20) NOT NULL PRIMARY KEY,
  LastName VARCHAR(50) NULL,
  FirstName VARCHAR(50) NULL,
  ID_Number VARCHAR(10) NULL,
  Phone VARCHAR(11) NULL,
  Mobile VARCHAR(11) NULL,
  Email VARCHAR(50) NULL,
  ContactAddress VARCHAR(200) NULL,
  Birthday DATETIME NULL,
  BirthPlace VARCHAR(200) NULL,
  Sex TINYINT(1) NULL,
  Ethnic VARCHAR(50) NULL,
  Religion VARCHAR(50) NULL,
  Photo LONGBLOB NULL,
  Certificate VARCHAR(50) NULL,
  ForeignLanguage VARCHAR(50) NULL,
  WorkSenior VARCHAR(50) NULL,
  Experience TEXT NULL,
  Education VARCHAR(50) NULL,
  SchoolTypeID INT NULL,
  Skill TEXT NULL,
  CreerTarget TEXT NULL,
  ReferencePerson VARCHAR(200) NULL,
  DepartmentID INT NULL,
  PositionID INT NULL,
  SubmitDate DATETIME NULL,
  CurrentSalary VARCHAR(50) NULL,
  ExpectSalary VARCHAR(50) NULL,
  CandidateStatusID INT NULL,
  InterviewID INT NULL,
  RecruitmentID VARCHAR(20) NULL,
  Note VARCHAR(200) NULL
);

-- Part 011 Update
-- The import templates: a file named TemplateName (.csv or .xls) is imported row by row through the
-- procedure ProcName, whose parameters are the file's columns in order, then the override flag.
CREATE TABLE tblImportTemplate (
  ProcID INT AUTO_INCREMENT PRIMARY KEY,
  TemplateName VARCHAR(100) NOT NULL,
  Descriptions VARCHAR(500) NULL,
  ProcName VARCHAR(100) NOT NULL
);

-- The sheet row that holds an Excel file's column titles (1 = the first row).
CREATE TABLE tblImportSetting (
  StartImportRow INT NOT NULL
);

-- Part 010 TimeAttendance
-- The working hours of the shifts of tblWorkingShift (only the time of day counts; a shift that ends
-- before its start ends the next day).
CREATE TABLE tblShiftTime (
  ShiftID INT NOT NULL PRIMARY KEY,
  WorkStart DATETIME NOT NULL,
  WorkEnd DATETIME NOT NULL
);

-- Kinds of leave. A leave category is a day (or half day) off, counted against the employee's yearly
-- budget (tblLeaveBudget) when it needs one; the other codes (a business trip, say) are days worked.
CREATE TABLE tblLeaveSetting (
  LeaveCode VARCHAR(20) NOT NULL PRIMARY KEY,
  Description VARCHAR(100) NOT NULL,
  LeaveCategory TINYINT(1) NOT NULL DEFAULT 1,
  NeedBudget TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE tblLeaveBudget (
  EmployeeID VARCHAR(20) NOT NULL,
  Year INT NOT NULL,
  LeaveCode VARCHAR(20) NOT NULL,
  Budget DECIMAL(5,1) NOT NULL,
  PRIMARY KEY (EmployeeID, Year, LeaveCode)
);

-- Working places, and the attendance statuses (by language).
CREATE TABLE tblContruction (
  ContructionID INT AUTO_INCREMENT PRIMARY KEY,
  ContructionName VARCHAR(100) NOT NULL
);

CREATE TABLE tblTAStatus (
  StatusID INT NOT NULL,
  LanguageID INT NOT NULL DEFAULT 0,
  StatusName VARCHAR(100) NOT NULL,
  PRIMARY KEY (StatusID, LanguageID)
);

-- The daily attendance: the working schedule (shift or leave of the day, imported) and the times in and
-- out. Half 0 is the day, or the part of it worked; a day split into halves also has a row for the half
-- taken as leave (Half = LeaveStatus 1, first half, or 2, second half). LeaveStatus 3 is a whole day off.
CREATE TABLE tblCheckTime (
  EmployeeID VARCHAR(20) NOT NULL,
  AttDate DATETIME NOT NULL,
  Half INT NOT NULL DEFAULT 0,
  ShiftID INT NULL,
  AttStart DATETIME NULL,
  AttEnd DATETIME NULL,
  HolidayStatus INT NOT NULL DEFAULT 0,
  LeaveCode VARCHAR(20) NULL,
  LeaveStatus INT NOT NULL DEFAULT 0,
  Description VARCHAR(200) NULL,
  TimeStatus INT NOT NULL DEFAULT 1,
  Approve TINYINT(1) NOT NULL DEFAULT 1,
  WorkingPlaceID INT NULL,
  PRIMARY KEY (EmployeeID, AttDate, Half)
);

-- The punches of the time clocks (AttState 1 in, 2 out).
CREATE TABLE tblTmpAttend (
  EmployeeID VARCHAR(20) NOT NULL,
  AttTime DATETIME NOT NULL,
  AttState INT NOT NULL,
  MachineNo INT NULL
);

-- The approval of a day's late arrival and early leave (in minutes).
CREATE TABLE tblInLateOutEarly (
  EmployeeID VARCHAR(20) NOT NULL,
  IODate DATETIME NOT NULL,
  Late_Appr INT NULL,
  Approve_Late TINYINT(1) NULL,
  Early_Appr INT NULL,
  Approve_Early TINYINT(1) NULL,
  StatusID INT NULL,
  IsPermission TINYINT(1) NULL,
  Reason_Late VARCHAR(200) NULL,
  Reason_Early VARCHAR(200) NULL,
  PRIMARY KEY (EmployeeID, IODate)
);

-- The address the warnings of late arrival and early leave are mailed to, and the mail server (one row:
-- its login, which is also the sender, "host" or "host:port", and the subject).
CREATE TABLE tblEmployeeEmail (
  EmployeeID VARCHAR(20) NOT NULL PRIMARY KEY,
  Email VARCHAR(100) NOT NULL
);

CREATE TABLE tblEmailSetting (
  Username VARCHAR(100) NOT NULL,
  Password VARCHAR(100) NOT NULL,
  Smtp VARCHAR(100) NOT NULL,
  Title VARCHAR(200) NOT NULL
);

-- System parameters (EMAIL = 1 offers mailing the warnings).
CREATE TABLE tblParameter (
  ParameterName VARCHAR(50) NOT NULL PRIMARY KEY,
  ParameterValue VARCHAR(200) NOT NULL
);
