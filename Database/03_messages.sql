-- Seed: the login user, and the message and caption texts (language 0) that the program and the
-- screens show. Each part's file adds the captions of its own screens.
INSERT INTO tblUser (UserName, Password, UserRights) VALUES ('admin', SHA2('admin', 256), 63);

INSERT INTO tblUIMessage (MessageKey, LanguageID, MessageText) VALUES
('2', 0, 'Do you want to save the changes?'),
('3', 0, 'Do you want to delete the selected data?'),
('5', 0, 'The changes will be lost. Continue?'),
('55', 0, 'The password is wrong.'),
('1992', 0, 'Please select a row first.'),
('4001', 0, 'The amount is not valid.'),
('4002', 0, 'The percentage is not valid.'),
('WRONG_PASSWORD', 0, 'The user name or password is wrong.'),
('SAVEDSUCCESSFULLY', 0, 'The data has been saved.'),
('DELETE_SUCCESSFULLY', 0, 'The data has been deleted.'),
('INPUT_DATA_REQUIRED', 0, 'Please enter the required data.'),
('FROMDATE_TODATE_ERR', 0, 'The from date must not be after the to date.'),
('DATETIME_NULL', 0, 'Please enter the date.'),
('SaveDataBefore', 0, 'Please save the data first.'),
('btnFWAdd', 0, 'Add'),
('btnFWSave', 0, 'Save'),
('btnFWDelete', 0, 'Delete'),
('btnFWReset', 0, 'Reset'),
('btnFWClose', 0, 'Close'),
('btnExport', 0, 'Export'),
('MunHOM', 0, 'Home'),
('MunHOM010', 0, 'Clock'),
('MunFile', 0, 'File'),
('MunExit', 0, 'Exit');
