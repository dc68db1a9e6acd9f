-- Catalog RTBAWADI (GALBEREX/srvSurvey): surveys and their questions, survey customers,
-- document numbers and the answered surveys.
-- A procedure parameter p_X is the @X that the code sends.
CREATE DATABASE IF NOT EXISTS RTBAWADI;
USE RTBAWADI;

CREATE TABLE SRVM (
  SRVM_ID      VARCHAR(20) PRIMARY KEY,
  SRVM_DESC    VARCHAR(200),
  SRVM_DESC_AR VARCHAR(200),
  SRVM_START   DATETIME,
  SRVM_END     DATETIME
);

CREATE TABLE SRVMD (
  SRVMD_ID      VARCHAR(20),
  SRVMD_LNO     INT,
  SRVMD_QN      VARCHAR(500),
  SRVMD_QN_AR   VARCHAR(500),
  SRVMD_TYPE    VARCHAR(10),
  SRVMD_ANS1    VARCHAR(200), SRVMD_ANS1_AR VARCHAR(200),
  SRVMD_ANS2    VARCHAR(200), SRVMD_ANS2_AR VARCHAR(200),
  SRVMD_ANS3    VARCHAR(200), SRVMD_ANS3_AR VARCHAR(200),
  SRVMD_ANS4    VARCHAR(200), SRVMD_ANS4_AR VARCHAR(200),
  SRVMD_ANS5    VARCHAR(200), SRVMD_ANS5_AR VARCHAR(200),
  PRIMARY KEY (SRVMD_ID, SRVMD_LNO)
);

CREATE TABLE SRV_CUSTOMER (
  Mobile_No    VARCHAR(20) PRIMARY KEY,
  Cust_Name    VARCHAR(100),
  Cust_Country VARCHAR(50),
  Cust_City    VARCHAR(50),
  Cust_Area    VARCHAR(50),
  Cust_Nation  VARCHAR(50),
  Cust_DOB     VARCHAR(20),
  Cust_Gender  VARCHAR(10),
  Db_phone     VARCHAR(20),
  Db_Remarks   VARCHAR(500),
  Cust_Email   VARCHAR(100),
  Cust_Type    VARCHAR(20)
);

CREATE TABLE DOC_NUMBERS (
  DOC_TYPE VARCHAR(10),
  DOC_YEAR VARCHAR(4),
  LAST_NO  INT NOT NULL,
  PRIMARY KEY (DOC_TYPE, DOC_YEAR)
);

CREATE TABLE SRV_RESULT_HDR (
  DocTy     VARCHAR(10),
  DocNo     VARCHAR(20),
  SurveyID  VARCHAR(20),
  Mobile_No VARCHAR(20),
  PRIMARY KEY (DocTy, DocNo)
);

CREATE TABLE SRV_RESULT_DET (
  DocTy      VARCHAR(10),
  DocNo      VARCHAR(20),
  LNo        INT,
  Question   VARCHAR(500),
  QuestionAR VARCHAR(500),
  QuestionTy VARCHAR(10),
  Answer1    VARCHAR(200), Answer1AR VARCHAR(200),
  Answer2    VARCHAR(200), Answer2AR VARCHAR(200),
  Answer3    VARCHAR(200), Answer3AR VARCHAR(200),
  Answer4    VARCHAR(200), Answer4AR VARCHAR(200),
  Answer5    VARCHAR(200), Answer5AR VARCHAR(200),
  PRIMARY KEY (DocTy, DocNo, LNo)
);

DELIMITER //
CREATE PROCEDURE rtsp_GetAllSurveys()
BEGIN
  SELECT SRVM_ID AS Survey_ID, SRVM_DESC AS Title, SRVM_DESC_AR AS SurveyAR,
         SRVM_START AS Starts_At, SRVM_END AS Expire_At
  FROM SRVM WHERE NOW() BETWEEN SRVM_START AND SRVM_END ORDER BY SRVM_ID;
END //

CREATE PROCEDURE rtsp_GetSurveyDetail(p_SurveyId VARCHAR(20))
BEGIN
  SELECT m.SRVM_DESC, m.SRVM_DESC_AR, d.*
  FROM SRVM m JOIN SRVMD d ON d.SRVMD_ID = m.SRVM_ID
  WHERE m.SRVM_ID = p_SurveyId ORDER BY d.SRVMD_LNO;
END //

CREATE PROCEDURE rtsp_GetCustomer(p_MobileNo VARCHAR(20))
BEGIN
  SELECT * FROM SRV_CUSTOMER WHERE Mobile_No = p_MobileNo;
END //

CREATE PROCEDURE rtsp_SaveCustomerInfo(p_Mobile_No VARCHAR(20), p_Cust_Name VARCHAR(100), p_Cust_Country VARCHAR(50),
  p_Cust_City VARCHAR(50), p_Cust_Area VARCHAR(50), p_Cust_Nation VARCHAR(50), p_Cust_DOB VARCHAR(20),
  p_Cust_Gender VARCHAR(10), p_phone_No VARCHAR(20), p_Remarks VARCHAR(500), p_Cust_Email VARCHAR(100), p_Cust_Type VARCHAR(20))
BEGIN
  INSERT INTO SRV_CUSTOMER (Mobile_No, Cust_Name, Cust_Country, Cust_City, Cust_Area, Cust_Nation, Cust_DOB,
                            Cust_Gender, Db_phone, Db_Remarks, Cust_Email, Cust_Type)
  VALUES (p_Mobile_No, p_Cust_Name, p_Cust_Country, p_Cust_City, p_Cust_Area, p_Cust_Nation, p_Cust_DOB,
          p_Cust_Gender, p_phone_No, p_Remarks, p_Cust_Email, p_Cust_Type)
  ON DUPLICATE KEY UPDATE Cust_Name = VALUES(Cust_Name), Cust_Country = VALUES(Cust_Country), Cust_City = VALUES(Cust_City),
    Cust_Area = VALUES(Cust_Area), Cust_Nation = VALUES(Cust_Nation), Cust_DOB = VALUES(Cust_DOB),
    Cust_Gender = VALUES(Cust_Gender), Db_phone = VALUES(Db_phone), Db_Remarks = VALUES(Db_Remarks),
    Cust_Email = VALUES(Cust_Email), Cust_Type = VALUES(Cust_Type);
END //

-- The next number of a document type in a year; @Update 'Y' keeps it as taken.
CREATE PROCEDURE rtsp_GenerateDocNo(p_TT VARCHAR(10), p_Yr VARCHAR(4), p_Update CHAR(1))
BEGIN
  IF p_Update = 'Y' THEN
    INSERT INTO DOC_NUMBERS VALUES (p_TT, p_Yr, 1) ON DUPLICATE KEY UPDATE LAST_NO = LAST_NO + 1;
    SELECT LAST_NO AS DocNo FROM DOC_NUMBERS WHERE DOC_TYPE = p_TT AND DOC_YEAR = p_Yr;
  ELSE
    SELECT IFNULL(MAX(LAST_NO), 0) + 1 AS DocNo FROM DOC_NUMBERS WHERE DOC_TYPE = p_TT AND DOC_YEAR = p_Yr;
  END IF;
END //

CREATE PROCEDURE rtsp_SaveSurveyHeader(p_DocTy VARCHAR(10), p_DocNo VARCHAR(20), p_SurveyID VARCHAR(20), p_Mobile_No VARCHAR(20))
BEGIN
  INSERT INTO SRV_RESULT_HDR VALUES (p_DocTy, p_DocNo, p_SurveyID, p_Mobile_No);
END //

CREATE PROCEDURE rtsp_SaveSurveyDetail(p_DocTy VARCHAR(10), p_DocNo VARCHAR(20), p_LNo INT, p_Question VARCHAR(500),
  p_QuestionAR VARCHAR(500), p_QuestionTy VARCHAR(10), p_Answer1 VARCHAR(200), p_Answer1AR VARCHAR(200),
  p_Answer2 VARCHAR(200), p_Answer2AR VARCHAR(200), p_Answer3 VARCHAR(200), p_Answer3AR VARCHAR(200),
  p_Answer4 VARCHAR(200), p_Answer4AR VARCHAR(200), p_Answer5 VARCHAR(200), p_Answer5AR VARCHAR(200))
BEGIN
  INSERT INTO SRV_RESULT_DET VALUES (p_DocTy, p_DocNo, p_LNo, p_Question, p_QuestionAR, p_QuestionTy,
    p_Answer1, p_Answer1AR, p_Answer2, p_Answer2AR, p_Answer3, p_Answer3AR, p_Answer4, p_Answer4AR, p_Answer5, p_Answer5AR);
END //
DELIMITER ;
