-- Part 001 update (update.exe): the updater's configuration and the company it reports.
DELIMITER //

CREATE PROCEDURE sp_Update_GetConfiguratuon(IN LoginID INT)
BEGIN
  SELECT u.ftpServerIP, u.ftpUserID, u.ClientID, u.DatabaseVersion FROM tblUpdateInformation u;
END //

CREATE PROCEDURE MD_Company_List()
BEGIN
  SELECT c.CompanyID, c.ComAcronymName, c.CompanyFullName, c.Address, c.PhoneNumber FROM tblCompany c ORDER BY c.CompanyID;
END //

DELIMITER ;

-- The configuration row: the update server on this machine, the user the updater logs in with.
INSERT INTO tblUpdateInformation (ftpServerIP, ftpUserID, ClientID, DatabaseVersion) VALUES
('localhost', '<FTP_USER>', 'TALTETRA', '1.0');
