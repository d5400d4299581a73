-- Procedures of TALTETRA.Recruitment (candidates and recruitment terms), and the texts of its screens.
DELIMITER //

-- The lists the screens pick from.
CREATE PROCEDURE MD_SchoolType_List()
BEGIN
  SELECT s.TypeSchoolID, s.TypeSchool FROM tblSchoolType s ORDER BY s.TypeSchoolID;
END //

CREATE PROCEDURE Gen_Interview_List(IN LoginID INT)
BEGIN
  SELECT i.InterviewID, i.InterviewName FROM tblInterview i ORDER BY i.InterviewID;
END //

CREATE PROCEDURE Gen_CandidateStatus_List(IN LoginID INT)
BEGIN
  SELECT s.CandidateStatusID, s.CandidateStatusName FROM tblCandidateStatus s ORDER BY s.CandidateStatusID;
END //

CREATE PROCEDURE Gen_RecruitmentStatus_List()
BEGIN
  SELECT s.RecruitmentStatusID, s.RecruitmentStatusName FROM tblRecruitmentStatus s ORDER BY s.RecruitmentStatusID;
END //

CREATE PROCEDURE Gen_RecruitmentSex_List()
BEGIN
  SELECT 0 AS Sex, 'Male or female' AS SexKind UNION ALL SELECT 1, 'Male' UNION ALL SELECT 2, 'Female';
END //

CREATE PROCEDURE Gen_HR_RecruitmentList(IN LoginID INT)
BEGIN
  SELECT r.RecruitmentID, r.RecruitmentName FROM tblHR_Recruitment r ORDER BY r.RecruitmentID;
END //

-- CandidateInfor
CREATE PROCEDURE HR_Candidate_List(IN LoginID INT, IN CandidateID VARCHAR(20))
BEGIN
  SELECT c.* FROM tblHR_Candidate c WHERE c.CandidateID = CandidateID;
END //

CREATE PROCEDURE HR_Candidate_save(IN CandidateID VARCHAR(20), IN RecruitmentID VARCHAR(20), IN ID_Number VARCHAR(10),
  IN LastName VARCHAR(50), IN FirstName VARCHAR(50), IN Phone VARCHAR(11), IN Mobile VARCHAR(11), IN Email VARCHAR(50),
  IN ContactAddress VARCHAR(200), IN Birthday DATETIME, IN Photo LONGBLOB, IN Sex TINYINT(1), IN BirthPlace VARCHAR(200),
  IN Ethnic VARCHAR(50), IN Religion VARCHAR(50), IN Certificate VARCHAR(50), IN ForeignLanguage VARCHAR(50),
  IN WorkSenior VARCHAR(50), IN Experience TEXT, IN Education VARCHAR(50), IN SchoolTypeID INT, IN Skill TEXT,
  IN CreerTarget TEXT, IN ReferencePerson VARCHAR(200), IN DepartmentID INT, IN PositionID INT, IN SubmitDate DATETIME,
  IN CurrentSalary VARCHAR(50), IN ExpectSalary VARCHAR(50), IN CandidateStatusID INT, IN InterviewID INT,
  IN Note VARCHAR(200), IN LoginID INT)
BEGIN
  INSERT INTO tblHR_Candidate (CandidateID, RecruitmentID, ID_Number, LastName, FirstName, Phone, Mobile, Email,
    ContactAddress, Birthday, Photo, Sex, BirthPlace, Ethnic, Religion, Certificate, ForeignLanguage, WorkSenior,
    Experience, Education, SchoolTypeID, Skill, CreerTarget, ReferencePerson, DepartmentID, PositionID, SubmitDate,
    CurrentSalary, ExpectSalary, CandidateStatusID, InterviewID, Note)
  VALUES (CandidateID, RecruitmentID, ID_Number, LastName, FirstName, Phone, Mobile, Email,
    ContactAddress, Birthday, Photo, Sex, BirthPlace, Ethnic, Religion, Certificate, ForeignLanguage, WorkSenior,
    Experience, Education, SchoolTypeID, Skill, CreerTarget, ReferencePerson, DepartmentID, PositionID, SubmitDate,
    CurrentSalary, ExpectSalary, CandidateStatusID, InterviewID, Note)
  ON DUPLICATE KEY UPDATE tblHR_Candidate.RecruitmentID = RecruitmentID, tblHR_Candidate.ID_Number = ID_Number,
    tblHR_Candidate.LastName = LastName, tblHR_Candidate.FirstName = FirstName, tblHR_Candidate.Phone = Phone,
    tblHR_Candidate.Mobile = Mobile, tblHR_Candidate.Email = Email, tblHR_Candidate.ContactAddress = ContactAddress,
    tblHR_Candidate.Birthday = Birthday, tblHR_Candidate.Photo = Photo, tblHR_Candidate.Sex = Sex,
    tblHR_Candidate.BirthPlace = BirthPlace, tblHR_Candidate.Ethnic = Ethnic, tblHR_Candidate.Religion = Religion,
    tblHR_Candidate.Certificate = Certificate, tblHR_Candidate.ForeignLanguage = ForeignLanguage,
    tblHR_Candidate.WorkSenior = WorkSenior, tblHR_Candidate.Experience = Experience,
    tblHR_Candidate.Education = Education, tblHR_Candidate.SchoolTypeID = SchoolTypeID, tblHR_Candidate.Skill = Skill,
    tblHR_Candidate.CreerTarget = CreerTarget, tblHR_Candidate.ReferencePerson = ReferencePerson,
    tblHR_Candidate.DepartmentID = DepartmentID, tblHR_Candidate.PositionID = PositionID,
    tblHR_Candidate.SubmitDate = SubmitDate, tblHR_Candidate.CurrentSalary = CurrentSalary,
    tblHR_Candidate.ExpectSalary = ExpectSalary, tblHR_Candidate.CandidateStatusID = CandidateStatusID,
    tblHR_Candidate.InterviewID = InterviewID, tblHR_Candidate.Note = Note;
END //

-- RecruitmentTerm
CREATE PROCEDURE HR_Recruitment_List(IN LoginID INT)
BEGIN
  SELECT r.RecruitmentID, r.RecruitmentName, r.DepartmentID, d.DepartmentName, r.PositionID, p.PositionName,
    r.SchoolTypeID, s.TypeSchool, r.SkillRequirement, r.Salary, r.Allowance, r.Sex, r.Age, r.Quantity, r.RequestDate,
    r.RecruitmentStatusID, t.RecruitmentStatusName, r.Note
  FROM tblHR_Recruitment r
  LEFT JOIN tblDepartment d ON d.DepartmentID = r.DepartmentID
  LEFT JOIN tblPosition p ON p.PositionID = r.PositionID
  LEFT JOIN tblSchoolType s ON s.TypeSchoolID = r.SchoolTypeID
  LEFT JOIN tblRecruitmentStatus t ON t.RecruitmentStatusID = r.RecruitmentStatusID
  ORDER BY r.RecruitmentID;
END //

CREATE PROCEDURE HR_Recruitment_save(IN RecruitmentID VARCHAR(20), IN RecruitmentName VARCHAR(50), IN DepartmentID INT,
  IN PositionID INT, IN SchoolTypeID INT, IN SkillRequirement TEXT, IN Salary DECIMAL(18,2), IN Allowance DECIMAL(18,2),
  IN Sex INT, IN Age VARCHAR(50), IN Quantity INT, IN RequestDate DATETIME, IN RecruitmentStatusID INT, IN Note TEXT,
  IN LoginID INT)
BEGIN
  INSERT INTO tblHR_Recruitment (RecruitmentID, RecruitmentName, DepartmentID, PositionID, SchoolTypeID,
    SkillRequirement, Salary, Allowance, Sex, Age, Quantity, RequestDate, RecruitmentStatusID, Note)
  VALUES (RecruitmentID, RecruitmentName, DepartmentID, PositionID, SchoolTypeID,
    SkillRequirement, Salary, Allowance, Sex, Age, Quantity, RequestDate, RecruitmentStatusID, Note)
  ON DUPLICATE KEY UPDATE tblHR_Recruitment.RecruitmentName = RecruitmentName,
    tblHR_Recruitment.DepartmentID = DepartmentID, tblHR_Recruitment.PositionID = PositionID,
    tblHR_Recruitment.SchoolTypeID = SchoolTypeID, tblHR_Recruitment.SkillRequirement = SkillRequirement,
    tblHR_Recruitment.Salary = Salary, tblHR_Recruitment.Allowance = Allowance, tblHR_Recruitment.Sex = Sex,
    tblHR_Recruitment.Age = Age, tblHR_Recruitment.Quantity = Quantity, tblHR_Recruitment.RequestDate = RequestDate,
    tblHR_Recruitment.RecruitmentStatusID = RecruitmentStatusID, tblHR_Recruitment.Note = Note;
END //

CREATE PROCEDURE HR_Recruitment_Delete(IN RecruitmentID VARCHAR(20), IN LoginID INT)
BEGIN
  DELETE FROM tblHR_Recruitment WHERE tblHR_Recruitment.RecruitmentID = RecruitmentID;
END //

DELIMITER ;

-- The lists the recruitment screens pick from are kept with the table editor.
INSERT INTO tblDataSetting (TableName, ViewName) VALUES
('tblSchoolType', 'tblSchoolType'), ('tblInterview', 'tblInterview'), ('tblCandidateStatus', 'tblCandidateStatus'),
('tblRecruitmentStatus', 'tblRecruitmentStatus');

INSERT IGNORE INTO tblUIMessage (MessageKey, LanguageID, MessageText) VALUES
('tblSchoolType', 0, 'School types'),
('tblInterview', 0, 'Interview rounds'),
('tblCandidateStatus', 0, 'Candidate statuses'),
('tblRecruitmentStatus', 0, 'Recruitment statuses'),
('MunRCM', 0, 'Recruitment'),
('MunRCM010', 0, 'Candidate information'),
('MunRCM020', 0, 'Interview result'),
('MunRCM030', 0, 'Recruitment terms'),
-- Captions shared by the screens (label1 and groupBox1 are left out: other screens give them other texts).
('grbBasicInformation', 0, 'Basic information'),
('lblDepartment', 0, 'Department'),
('lblPosition', 0, 'Position'),
('lblCertificate', 0, 'School type'),
('lblSkill', 0, 'Skills'),
('lblStatus', 0, 'Status'),
('lblSex', 0, 'Sex'),
('lblNote', 0, 'Note'),
-- CandidateInfor
('lblCandidateID', 0, 'Candidate ID'),
('lblLastname', 0, 'Last name'),
('lblFirstName', 0, 'First name'),
('lbl_IDNumber', 0, 'ID number'),
('lblBirthDay', 0, 'Birthday'),
('lblBirthPlace', 0, 'Birth place'),
('lblEthnic', 0, 'Ethnic'),
('lblReligion', 0, 'Religion'),
('lblPhone', 0, 'Phone'),
('lblMobilePhone', 0, 'Mobile phone'),
('lblEmail', 0, 'Email'),
('lblContactAddress', 0, 'Contact address'),
('radSex', 0, 'Sex'),
('label2', 0, '(*)'),
('label3', 0, '(*)'),
('label12', 0, '(*)'),
('lblEducation', 0, 'Main subject'),
('lblForeignLanguage', 0, 'Foreign language'),
('lblWorkSenior', 0, 'Seniority'),
('lblExperience', 0, 'Experience'),
('lblCareerTarget', 0, 'Career target'),
('lblRefPerson', 0, 'Reference person'),
('lblCurrentSalary', 0, 'Current salary'),
('lblExpectSalary', 0, 'Expected salary'),
('grbThongTinUngTuyen', 0, 'Application'),
('lblREcruitmentTerm', 0, 'Recruitment term'),
('lblInterviewTime', 0, 'Interview'),
('lblSubmitDate', 0, 'Submit date'),
-- RecruitmentTerm
('lblRecruitmentTermID', 0, 'Recruitment term ID'),
('lblREcruitmentName', 0, 'Recruitment name'),
('lblSalary', 0, 'Salary'),
('lblAllowance', 0, 'Allowance'),
('lblAge', 0, 'Age'),
('lblQuantity', 0, 'Quantity'),
('lblRequestDate', 0, 'Request date'),
('colRecruitmentName', 0, 'Recruitment name'),
('colDepartmentName', 0, 'Department'),
('colPositionName', 0, 'Position'),
('colTypeSchool', 0, 'School type'),
('colQuantity', 0, 'Quantity'),
('colRequestDate', 0, 'Request date'),
('colRecruitmentStatusName', 0, 'Status');
