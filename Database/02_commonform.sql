-- Procedures of TALTETRA.CommonForm (the pickers).
DELIMITER //

-- The table of this database with the given name (no row when there is none): DataSettingList lists
-- a table only by the name given back here.
CREATE PROCEDURE Gen_Table_Check(IN TableName VARCHAR(64))
BEGIN
  SELECT t.TABLE_NAME FROM information_schema.TABLES t
  WHERE t.TABLE_SCHEMA = DATABASE() AND t.TABLE_NAME = TableName;
END //

DELIMITER ;
