-- Catalog Test (IXRELIN/ritsapi): store locations and the notice of each.
-- A procedure parameter p_X is the @X that the code sends.
CREATE DATABASE IF NOT EXISTS Test;
USE Test;

CREATE TABLE Locations (
  LOC_CD      VARCHAR(20) PRIMARY KEY,
  LOC_DESC    VARCHAR(100),
  LOC_LATTI   VARCHAR(30),
  LOC_LONGI   VARCHAR(30),
  LOC_DETAILS VARCHAR(1000)
);

DELIMITER //
CREATE PROCEDURE GetLocations()
BEGIN
  SELECT LOC_CD, LOC_DESC, LOC_LATTI, LOC_LONGI FROM Locations ORDER BY LOC_CD;
END //

CREATE PROCEDURE GetMessage(p_locCd VARCHAR(20))
BEGIN
  SELECT LOC_CD, LOC_DETAILS FROM Locations WHERE LOC_CD = p_locCd;
END //
DELIMITER ;
