-- Catalog RT601 (Shared/srLayout and JC/jc): users, leave applications and the sales reports
-- of the layout app; the JC tables and procedures follow below.
-- A procedure parameter p_X is the @X that the code sends.
CREATE DATABASE IF NOT EXISTS RT601;
USE RT601;

CREATE TABLE APP_USERS (
  USER_EMAIL VARCHAR(100) PRIMARY KEY,
  USER_CAT   VARCHAR(20)
);

CREATE TABLE LEAVE_APPLICATION (
  LEAVE_ID  INT AUTO_INCREMENT PRIMARY KEY,
  EMP_CD    VARCHAR(20),
  LEAVE_TY  VARCHAR(20),
  FROM_DATE VARCHAR(20),
  TO_DATE   VARCHAR(20),
  NO_DAYS   INT,
  REMARKS   VARCHAR(500)
);

-- The rows of each sales report, by the user they are for and the day they cover.
CREATE TABLE RPT_SALES_DASH (
  USER_MAIL VARCHAR(100),
  RPT_DATE  DATE,
  Store     VARCHAR(100),
  tarGet   DECIMAL(14,2),
  Actual   DECIMAL(14,2),
  PCT      DECIMAL(7,2),
  FTD      DECIMAL(14,2),
  FTDGROSS DECIMAL(14,2),
  FTDNET   DECIMAL(14,2)
);

CREATE TABLE RPT_SALES_STORE (
  USER_MAIL VARCHAR(100),
  RPT_DATE  DATE,
  LOC_CD    VARCHAR(20),
  Store     VARCHAR(100),
  tarGet   DECIMAL(14,2),
  Actual   DECIMAL(14,2),
  PCT      DECIMAL(7,2),
  FTD      DECIMAL(14,2),
  FTDGROSS DECIMAL(14,2),
  FTDNET   DECIMAL(14,2)
);

CREATE TABLE RPT_SALES_SMAN (
  USER_MAIL VARCHAR(100),
  RPT_DATE  DATE,
  LOC_CD    VARCHAR(20),
  SalesMan  VARCHAR(100),
  tarGet   DECIMAL(14,2),
  Actual   DECIMAL(14,2),
  PCT      DECIMAL(7,2),
  FTD      DECIMAL(14,2),
  FTDGROSS DECIMAL(14,2),
  FTDNET   DECIMAL(14,2)
);

CREATE TABLE RPT_SALES_ASM (
  USER_MAIL VARCHAR(100),
  RPT_DATE  DATE,
  LOC_CD    VARCHAR(20),
  SalesMan  VARCHAR(100),
  tarGet   DECIMAL(14,2),
  Actual   DECIMAL(14,2),
  PCT      DECIMAL(7,2),
  FTD      DECIMAL(14,2),
  FTDGROSS DECIMAL(14,2),
  FTDNET   DECIMAL(14,2)
);

CREATE TABLE RPT_SALES_MONTHLY (
  USER_MAIL VARCHAR(100),
  RPT_DATE  DATE,
  Month     VARCHAR(20),
  Sales     DECIMAL(14,2),
  GP        DECIMAL(14,2),
  FTD       DECIMAL(14,2),
  FTDGP     DECIMAL(14,2)
);

CREATE TABLE RPT_NOSALE_LOCATION (
  USER_MAIL VARCHAR(100),
  RPT_DATE  DATE,
  LocCd     VARCHAR(20),
  LOcDesc   VARCHAR(100),
  DAY1     DECIMAL(14,2),
  DAY2     DECIMAL(14,2),
  DAY3     DECIMAL(14,2),
  DAY4     DECIMAL(14,2),
  DAY5     DECIMAL(14,2),
  DAY6     DECIMAL(14,2),
  DAY7     DECIMAL(14,2),
  Total     DECIMAL(14,2)
);

CREATE TABLE RPT_NOSALE_SMAN (
  USER_MAIL VARCHAR(100),
  RPT_DATE  DATE,
  SmanCD    VARCHAR(20),
  Sman      VARCHAR(100),
  DAY1     DECIMAL(14,2),
  DAY2     DECIMAL(14,2),
  DAY3     DECIMAL(14,2),
  DAY4     DECIMAL(14,2),
  DAY5     DECIMAL(14,2),
  DAY6     DECIMAL(14,2),
  DAY7     DECIMAL(14,2),
  Total     DECIMAL(14,2)
);

DELIMITER //
CREATE PROCEDURE rtsp_GetUserInfo(p_emailID VARCHAR(100))
BEGIN
  SELECT USER_CAT FROM APP_USERS WHERE USER_EMAIL = p_emailID;
END //

-- @flag 1: every leave application as one JSON array; @flag 2: stores the one in @Json.
CREATE PROCEDURE rtsp_LeaveApplication(p_flag INT, p_Json LONGTEXT)
BEGIN
  IF p_flag = 1 THEN
    SELECT IFNULL(JSON_ARRAYAGG(JSON_OBJECT('id', CAST(LEAVE_ID AS CHAR), 'emp_cd', EMP_CD, 'Type', LEAVE_TY,
             'FromDate', FROM_DATE, 'ToDate', TO_DATE, 'Nodays', NO_DAYS, 'Remarks', REMARKS) ORDER BY LEAVE_ID), '[]')
    FROM LEAVE_APPLICATION;
  ELSEIF p_flag = 2 THEN
    INSERT INTO LEAVE_APPLICATION (EMP_CD, LEAVE_TY, FROM_DATE, TO_DATE, NO_DAYS, REMARKS)
    VALUES (JSON_VALUE(p_Json, '$.emp_cd'), JSON_VALUE(p_Json, '$.Type'), JSON_VALUE(p_Json, '$.FromDate'),
            JSON_VALUE(p_Json, '$.ToDate'), JSON_VALUE(p_Json, '$.Nodays'), JSON_VALUE(p_Json, '$.Remarks'));
  END IF;
END //

CREATE PROCEDURE PrSalesReportDASH(p_userMail VARCHAR(100), p_DateFrom DATE, p_ToDate DATE)
BEGIN
  SELECT Store, tarGet, Actual, PCT, FTD, FTDGROSS, FTDNET FROM RPT_SALES_DASH WHERE USER_MAIL = p_userMail AND RPT_DATE BETWEEN p_DateFrom AND p_ToDate;
END //

CREATE PROCEDURE PrSalesReportMontly(p_userMail VARCHAR(100), p_DateFrom DATE, p_ToDate DATE)
BEGIN
  SELECT Month, Sales, GP, FTD, FTDGP FROM RPT_SALES_MONTHLY WHERE USER_MAIL = p_userMail AND RPT_DATE BETWEEN p_DateFrom AND p_ToDate;
END //

CREATE PROCEDURE rtp_DrillDownReport(p_userMail VARCHAR(100), p_DateFrom DATE, p_ToDate DATE, p_cat VARCHAR(20))
BEGIN
  SELECT SalesMan, tarGet, Actual, PCT, FTD, FTDGROSS, FTDNET FROM RPT_SALES_SMAN WHERE USER_MAIL = p_userMail AND RPT_DATE BETWEEN p_DateFrom AND p_ToDate AND LOC_CD = p_cat;
END //

CREATE PROCEDURE rtp_DrillDownReportASM(p_userMail VARCHAR(100), p_DateFrom DATE, p_ToDate DATE, p_cat VARCHAR(20))
BEGIN
  SELECT SalesMan, tarGet, Actual, PCT, FTD, FTDGROSS, FTDNET FROM RPT_SALES_ASM WHERE USER_MAIL = p_userMail AND RPT_DATE BETWEEN p_DateFrom AND p_ToDate AND LOC_CD = p_cat;
END //

CREATE PROCEDURE rtp_DrillDownReportStore(p_userMail VARCHAR(100), p_DateFrom DATE, p_ToDate DATE, p_cat VARCHAR(20))
BEGIN
  SELECT Store, tarGet, Actual, PCT, FTD, FTDGROSS, FTDNET FROM RPT_SALES_STORE WHERE USER_MAIL = p_userMail AND RPT_DATE BETWEEN p_DateFrom AND p_ToDate AND LOC_CD = p_cat;
END //

CREATE PROCEDURE rtp_NOsaleLocation(p_userMail VARCHAR(100), p_DateFrom DATE, p_ToDate DATE)
BEGIN
  SELECT LocCd, LOcDesc, DAY1, DAY2, DAY3, DAY4, DAY5, DAY6, DAY7, Total FROM RPT_NOSALE_LOCATION WHERE USER_MAIL = p_userMail AND RPT_DATE BETWEEN p_DateFrom AND p_ToDate;
END //

CREATE PROCEDURE rtp_NOsaleSMAN(p_userMail VARCHAR(100), p_DateFrom DATE, p_ToDate DATE)
BEGIN
  SELECT SmanCD, Sman, DAY1, DAY2, DAY3, DAY4, DAY5, DAY6, DAY7, Total FROM RPT_NOSALE_SMAN WHERE USER_MAIL = p_userMail AND RPT_DATE BETWEEN p_DateFrom AND p_ToDate;
END //
DELIMITER ;

-- JC (JC/jc): web orders, stock and reservations, advances, user locations, loyalty customers,
-- OTPs and redemptions.
CREATE TABLE JC_ORDER_ITEMS (
  OrderID            VARCHAR(50),
  item_id            VARCHAR(50),
  grand_total        DECIMAL(14,2),
  customer_firstname VARCHAR(100),
  customer_lastname  VARCHAR(100),
  sku                VARCHAR(50),
  qty_invoiced       DECIMAL(10,2),
  price              DECIMAL(14,2),
  base_price         DECIMAL(14,2),
  row_total          DECIMAL(14,2),
  PRIMARY KEY (OrderID, item_id)
);

-- A lot in stock; RESERVED_TO is the location it is reserved for.
CREATE TABLE INV_STOCK (
  LOT_DESC    VARCHAR(50) PRIMARY KEY,
  DSG_STYLEID VARCHAR(50),
  LOC_CD      VARCHAR(20),
  RESERVED_TO VARCHAR(20),
  REMARKS     VARCHAR(500)
);

CREATE VIEW vw_stockStyles AS SELECT DSG_STYLEID FROM INV_STOCK;

CREATE TABLE ADVANCES (
  DocNo        VARCHAR(20) PRIMARY KEY,
  USER_MAIL    VARCHAR(100),
  DocDate      DATE,
  CustomerName VARCHAR(100),
  Mobile       VARCHAR(20),
  Amount       DECIMAL(14,2),
  SETTLED      TINYINT NOT NULL DEFAULT 0
);

CREATE TABLE USER_LOCATIONS (
  USER_MAIL    VARCHAR(100),
  LocCode      VARCHAR(20),
  LocationName VARCHAR(100),
  Latitude     VARCHAR(30),
  Longitude    VARCHAR(30),
  PRIMARY KEY (USER_MAIL, LocCode)
);

CREATE TABLE LOY_CUSTOMER (
  SH_CODE     VARCHAR(20) PRIMARY KEY,
  SH_NAME     VARCHAR(100),
  SH_LASTNAME VARCHAR(100),
  SH_PHONE    VARCHAR(20) UNIQUE,
  SH_EMAIL    VARCHAR(100),
  SH_SEX      VARCHAR(10),
  LifePoints  DECIMAL(14,2) NOT NULL DEFAULT 0,
  Points      DECIMAL(14,2) NOT NULL DEFAULT 0,
  Currency    VARCHAR(3) NOT NULL DEFAULT 'AED',
  Slab        VARCHAR(20),
  LifePur     DECIMAL(14,2) NOT NULL DEFAULT 0
);

CREATE TABLE LOY_OTP (
  OTP_ID    INT AUTO_INCREMENT PRIMARY KEY,
  MOBILE    VARCHAR(20),
  OTP       VARCHAR(10),
  POINTS    VARCHAR(20),
  ISSUED_AT DATETIME NOT NULL DEFAULT NOW()
);

CREATE TABLE LOY_REDEEM (
  REDEEM_ID          INT AUTO_INCREMENT PRIMARY KEY,
  MOBILE             VARCHAR(20),
  POINTS             DECIMAL(14,2),
  OTP                VARCHAR(10),
  TRANSACTION_NUMBER VARCHAR(50),
  REDEEMED_AT        DATETIME NOT NULL DEFAULT NOW()
);

DELIMITER //
CREATE PROCEDURE rtsp_insertJcData(p_OrderID VARCHAR(50), p_grand_total DECIMAL(14,2), p_customer_firstname VARCHAR(100),
  p_customer_lastname VARCHAR(100), p_item_id VARCHAR(50), p_sku VARCHAR(50), p_qty_invoiced DECIMAL(10,2),
  p_price DECIMAL(14,2), p_base_price DECIMAL(14,2), p_row_total DECIMAL(14,2))
BEGIN
  INSERT INTO JC_ORDER_ITEMS VALUES (p_OrderID, p_item_id, p_grand_total, p_customer_firstname, p_customer_lastname,
    p_sku, p_qty_invoiced, p_price, p_base_price, p_row_total);
END //

CREATE PROCEDURE rtsp_GetStyleStockData(p_StyleID VARCHAR(50))
BEGIN
  SELECT DSG_STYLEID, LOT_DESC, REMARKS AS remarks, RESERVED_TO AS ToLocation
  FROM INV_STOCK WHERE DSG_STYLEID = p_StyleID ORDER BY LOT_DESC;
END //

CREATE PROCEDURE rpt_pendingAdvances(p_userMail VARCHAR(100))
BEGIN
  SELECT DocNo, DocDate, CustomerName, Mobile, Amount FROM ADVANCES
  WHERE USER_MAIL = p_userMail AND SETTLED = 0 ORDER BY DocNo;
END //

-- Reserves a lot in stock for a location; a lot that is not in stock, or already reserved, fails.
CREATE PROCEDURE rtsp_reserveStock(p_uniqueID VARCHAR(50), p_remarks VARCHAR(500), p_ToLocation VARCHAR(20))
BEGIN
  UPDATE INV_STOCK SET RESERVED_TO = p_ToLocation, REMARKS = p_remarks
  WHERE LOT_DESC = p_uniqueID AND RESERVED_TO IS NULL;
  IF ROW_COUNT() = 0 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Lot not in stock';
  END IF;
END //

CREATE PROCEDURE rpt_GetUserLocations(p_userMail VARCHAR(100))
BEGIN
  SELECT LocCode, LocationName, Latitude, Longitude FROM USER_LOCATIONS WHERE USER_MAIL = p_userMail ORDER BY LocCode;
END //

CREATE PROCEDURE rtsp_CreateCust(p_ID VARCHAR(20), p_FirstName VARCHAR(100), p_EmailID VARCHAR(100),
  p_mobileNumber VARCHAR(20), OUT p_result VARCHAR(1000))
BEGIN
  IF EXISTS (SELECT 1 FROM LOY_CUSTOMER WHERE SH_CODE = p_ID OR SH_PHONE = p_mobileNumber) THEN
    SET p_result = CONCAT('Customer ', p_ID, ' already exists');
  ELSE
    INSERT INTO LOY_CUSTOMER (SH_CODE, SH_NAME, SH_EMAIL, SH_PHONE) VALUES (p_ID, p_FirstName, p_EmailID, p_mobileNumber);
    SET p_result = CONCAT('Customer ', p_ID, ' created');
  END IF;
END //

CREATE PROCEDURE rpt_GetCustInfoLOY(p_mobile VARCHAR(20))
BEGIN
  SELECT SH_NAME, SH_LASTNAME, SH_PHONE, SH_EMAIL, SH_SEX, LifePoints, Points, Currency, Slab, LifePur
  FROM LOY_CUSTOMER WHERE SH_PHONE = p_mobile;
END //

CREATE PROCEDURE RTSP_INSERT_OTP_DETAILS(p_mobile VARCHAR(20), p_OTP VARCHAR(10), p_points VARCHAR(20))
BEGIN
  INSERT INTO LOY_OTP (MOBILE, OTP, POINTS) VALUES (p_mobile, p_OTP, p_points);
END //

-- Redeems points against the OTP last issued for that mobile; any other OTP is refused.
CREATE PROCEDURE RTSP_INSERT_REDEEM_DETAILS(p_mobile VARCHAR(20), p_points DECIMAL(14,2), p_OTP VARCHAR(10),
  p_transaction_number VARCHAR(50))
BEGIN
  IF IFNULL((SELECT OTP FROM LOY_OTP WHERE MOBILE = p_mobile ORDER BY OTP_ID DESC LIMIT 1), '') <> p_OTP THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Invalid OTP';
  END IF;
  INSERT INTO LOY_REDEEM (MOBILE, POINTS, OTP, TRANSACTION_NUMBER) VALUES (p_mobile, p_points, p_OTP, p_transaction_number);
  UPDATE LOY_CUSTOMER SET Points = Points - p_points WHERE SH_PHONE = p_mobile;
END //
DELIMITER ;
