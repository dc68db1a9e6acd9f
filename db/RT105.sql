-- Catalog RT105 (OBLAVEL/srOblavel): lots and their registration and warranty claims, the CRM
-- contacts, products, sales and detail report, and the style, VDS and register reports.
-- A procedure parameter p_X is the @X that the code sends.
CREATE DATABASE IF NOT EXISTS RT105;
USE RT105;

-- A lot (piece); LOT_STATUS is 'sold' once it is invoiced, and the certificate is its own.
CREATE TABLE INLOT (
  LOT_CD      VARCHAR(50) PRIMARY KEY,
  LOT_DESC    VARCHAR(50) UNIQUE,
  LOT_STYLE   VARCHAR(50),
  LOT_CERT_NO VARCHAR(50),
  LOT_STATUS  VARCHAR(20)
);

CREATE TABLE CRM_PRODUCT_INFO (
  Lot_ID        VARCHAR(50),
  CertificateNo VARCHAR(50),
  Unique_ID     VARCHAR(50),
  Cust_Name     VARCHAR(500),
  Email         VARCHAR(500),
  Gender        VARCHAR(10),
  Address       VARCHAR(500),
  Birthdate     VARCHAR(20),
  Wedding_date  VARCHAR(20)
);

CREATE TABLE CRM_WARANTEE_INFO (
  Lot_ID    VARCHAR(50),
  Design_No VARCHAR(50),
  Cust_Name VARCHAR(500),
  Email     VARCHAR(500)
);

CREATE TABLE CRM_CONTACTS (
  ContactId          VARCHAR(500),
  ContactOwner       VARCHAR(500),
  ContactOwnerId     VARCHAR(500),
  FirstName          VARCHAR(500),
  LastName           VARCHAR(500),
  EMAIL              VARCHAR(500),
  CreatedTime        VARCHAR(500),
  ModifiedTime       VARCHAR(500),
  Description        VARCHAR(500),
  Saluatation        VARCHAR(500),
  LastActivitytime   VARCHAR(500),
  Country            VARCHAR(500),
  City               VARCHAR(500),
  Address            VARCHAR(500),
  Mobile1            VARCHAR(500),
  Landline           VARCHAR(500),
  Ringsize           VARCHAR(500),
  Anniversarydate    VARCHAR(500),
  Birthdate          VARCHAR(500),
  Slno               VARCHAR(500),
  ERPSlno            VARCHAR(500),
  Leadsource         VARCHAR(500),
  PoBox              VARCHAR(500),
  PRIMARY KEY (ContactId)
);

CREATE TABLE CRM_PRODUCTS (
  ProductId          VARCHAR(500),
  Product_Owner      VARCHAR(500),
  Product_Owner_Id   VARCHAR(500),
  ProductName        VARCHAR(500),
  ProductCode        VARCHAR(500),
  Product_Active     VARCHAR(500),
  Sales_Start_Date   VARCHAR(500),
  Created_By         VARCHAR(500),
  Created_By_Id      VARCHAR(500),
  Modified_By        VARCHAR(500),
  Modified_By_Id     VARCHAR(500),
  Created_Time       VARCHAR(500),
  Modified_Time      VARCHAR(500),
  Description_       VARCHAR(500),
  Image_Word         VARCHAR(500),
  PRIMARY KEY (ProductId)
);

CREATE TABLE CRM_SALES (
  SNO                VARCHAR(500),
  ContactId          VARCHAR(500),
  LOCATION           VARCHAR(500),
  TH_DOC_DATE        VARCHAR(500),
  ERPINVOICENO       VARCHAR(500),
  PRODUCTNAME        VARCHAR(500),
  QTY                VARCHAR(500),
  TH_CUR             VARCHAR(500),
  LISTPRICE          VARCHAR(500),
  UNIQUEID           VARCHAR(500),
  PRODUCTCODE        VARCHAR(500),
  ProductId          VARCHAR(500),
  GOLDDETAILS        VARCHAR(500),
  IMAGEVIEW          VARCHAR(500)
);

CREATE TABLE CRM_STYLES (
  STYLEID            VARCHAR(500),
  PRODUCTNAME        VARCHAR(500),
  PRODUCTCODE        VARCHAR(500),
  IMAGEVIEW          VARCHAR(500),
  PRIMARY KEY (STYLEID)
);

CREATE TABLE CRM_DETAIL_REPORT (
  CONTACTID          VARCHAR(500),
  CONTACTNAME        VARCHAR(500),
  FIRSTNAME          VARCHAR(500),
  LASTNAME           VARCHAR(500),
  EMAIL              VARCHAR(500),
  MOBILE1            VARCHAR(500),
  GENDER             VARCHAR(500),
  DOB                VARCHAR(500),
  AGE                VARCHAR(500),
  COUNTRY            VARCHAR(500),
  CITY               VARCHAR(500),
  LOCATION           VARCHAR(500),
  FIRSTPURCHASE      VARCHAR(500),
  LASTPURCHASE       VARCHAR(500),
  FREQUENCY          VARCHAR(500),
  REASON             VARCHAR(500),
  COLLECTIONS        VARCHAR(500),
  PIECES             VARCHAR(500),
  ERPINVNO           VARCHAR(500),
  PURCHASEDATE       VARCHAR(500),
  THISCOLLECTION     VARCHAR(500),
  THISPRODUCT        VARCHAR(500),
  THISCOLOR          VARCHAR(500),
  THISCURRENCY       VARCHAR(500),
  THISLISTPRICE      VARCHAR(500),
  PRODUCTDESIGN      VARCHAR(500),
  PRODUCTIMAGE       VARCHAR(500),
  TOTALPURCHASEVALUE VARCHAR(500)
);

CREATE TABLE FG_SALES_REGISTER (
  MAPDS              VARCHAR(500),
  DSG_DESC           VARCHAR(500),
  ART_DESC           VARCHAR(500),
  LOT_COLOR          VARCHAR(500),
  BRAND_DESC         VARCHAR(500),
  COLECT_DESC        VARCHAR(500),
  CONSIN             VARCHAR(500),
  LOC                VARCHAR(500),
  LCDESC1            VARCHAR(500),
  CUSTOMER           VARCHAR(500),
  CUSTNAME           VARCHAR(500),
  PURDATE            VARCHAR(500),
  MARSP              VARCHAR(500),
  MALATC             VARCHAR(500),
  ORGCOST            VARCHAR(500),
  INVNO              VARCHAR(500),
  INVDATE            VARCHAR(500),
  LOCCLASSI          VARCHAR(500),
  LOCSEG             VARCHAR(500),
  SALESAMT           VARCHAR(500),
  TAX                VARCHAR(500),
  SHIPTOCD           VARCHAR(500),
  SHIPTONAME         VARCHAR(500),
  LASTDOC            VARCHAR(500),
  LASTDOCDATE        VARCHAR(500),
  Qty                VARCHAR(500)
);

CREATE TABLE FG_STOCK_REGISTER (
  MAPDS              VARCHAR(500),
  DSG_DESC           VARCHAR(500),
  ART_DESC           VARCHAR(500),
  LOT_COLOR          VARCHAR(500),
  BRAND_DESC         VARCHAR(500),
  COLECT_DESC        VARCHAR(500),
  LOC                VARCHAR(500),
  LCDESC1            VARCHAR(500),
  ORGCOST            VARCHAR(500),
  Qty                VARCHAR(500)
);

CREATE TABLE VDS_STYLES (
  DSG_STYLEID        VARCHAR(500),
  DSG_ART_CODE       VARCHAR(500),
  ART_DESC           VARCHAR(500),
  ST_BRAND           VARCHAR(500),
  brand_desc         VARCHAR(500),
  ST_COLLN           VARCHAR(500),
  COLECT_DESC        VARCHAR(500),
  DSG_FILENAME       VARCHAR(500),
  DSG_Classification VARCHAR(500),
  DSG_Color          VARCHAR(500),
  DSG_BOM            VARCHAR(500),
  DSG_Age            VARCHAR(500),
  DSG_CAT            VARCHAR(500),
  DSG_CUST1          VARCHAR(500),
  DSG_CUST2          VARCHAR(500),
  DSG_TagPrice       VARCHAR(500),
  PRIMARY KEY (DSG_STYLEID)
);

DELIMITER //
-- 'sold' for a sold piece whose certificate matches; its status, 'wrong certificate' or 'not found' otherwise.
CREATE FUNCTION rtfn_checkUIDStatus(p_CertificateNo VARCHAR(50), p_UniqueId VARCHAR(50)) RETURNS VARCHAR(50)
READS SQL DATA
BEGIN
  DECLARE v_status VARCHAR(50) DEFAULT 'not found';
  SELECT IF(LOT_CERT_NO = p_CertificateNo, LOT_STATUS, 'wrong certificate') INTO v_status
  FROM INLOT WHERE LOT_DESC = p_UniqueId;
  RETURN v_status;
END //

CREATE PROCEDURE rtsp_SaveProductInfo(p_CertficateNo VARCHAR(50), p_unique_ID VARCHAR(50), p_Customer_name VARCHAR(500),
  p_Email_Id VARCHAR(100), p_Gender VARCHAR(10), p_Address VARCHAR(500), p_Birthdate VARCHAR(20), p_Wedding_date VARCHAR(20))
BEGIN
  INSERT INTO CRM_PRODUCT_INFO
  SELECT LOT_CD, p_CertficateNo, p_unique_ID, p_Customer_name, p_Email_Id, p_Gender, p_Address, p_Birthdate, p_Wedding_date
  FROM INLOT WHERE LOT_DESC = p_unique_ID;
END //

CREATE PROCEDURE rtsp_ClaimInfo(p_code VARCHAR(50), p_Design_No VARCHAR(50), p_Customer_name VARCHAR(100), p_Email_Id VARCHAR(100))
BEGIN
  INSERT INTO CRM_WARANTEE_INFO VALUES (p_code, p_Design_No, p_Customer_name, p_Email_Id);
END //

CREATE PROCEDURE rpt_CRMData()
BEGIN
  SELECT ContactId AS CONTACTID, CONCAT_WS(' ', FirstName, LastName) AS CONTACTNAME, ContactOwner AS CONTACTOWNER,
         EMAIL, PoBox AS POBOXNO, Mobile1 AS MOBILE1, City AS CITY, Country AS COUNTRY
  FROM CRM_CONTACTS ORDER BY ContactId;
END //

CREATE PROCEDURE rpt_CRMSAlesData()
BEGIN
  SELECT * FROM CRM_SALES ORDER BY SNO;
END //

CREATE PROCEDURE rpt_CRMProductData()
BEGIN
  SELECT Product_Owner AS POwner, ProductName AS Pname, ProductCode AS PCode, Image_Word AS Pimage FROM CRM_PRODUCTS ORDER BY ProductId;
END //

CREATE PROCEDURE rpt_CRMInsertContacts(
  p_ContactId VARCHAR(500), p_ContactOwner VARCHAR(500), p_ContactOwnerId VARCHAR(500),
  p_FirstName VARCHAR(500), p_LastName VARCHAR(500), p_EMAIL VARCHAR(500),
  p_CreatedTime VARCHAR(500), p_ModifiedTime VARCHAR(500), p_Description VARCHAR(500),
  p_Saluatation VARCHAR(500), p_LastActivitytime VARCHAR(500), p_Country VARCHAR(500),
  p_City VARCHAR(500), p_Address VARCHAR(500), p_Mobile1 VARCHAR(500), p_Landline VARCHAR(500),
  p_Ringsize VARCHAR(500), p_Anniversarydate VARCHAR(500), p_Birthdate VARCHAR(500),
  p_Slno VARCHAR(500), p_ERPSlno VARCHAR(500), p_Leadsource VARCHAR(500), p_PoBox VARCHAR(500))
BEGIN
  INSERT INTO CRM_CONTACTS (ContactId, ContactOwner, ContactOwnerId, FirstName, LastName, EMAIL, CreatedTime, ModifiedTime,
    Description, Saluatation, LastActivitytime, Country, City, Address, Mobile1, Landline, Ringsize,
    Anniversarydate, Birthdate, Slno, ERPSlno, Leadsource, PoBox)
  VALUES (p_ContactId, p_ContactOwner, p_ContactOwnerId, p_FirstName, p_LastName, p_EMAIL, p_CreatedTime,
    p_ModifiedTime, p_Description, p_Saluatation, p_LastActivitytime, p_Country, p_City, p_Address,
    p_Mobile1, p_Landline, p_Ringsize, p_Anniversarydate, p_Birthdate, p_Slno, p_ERPSlno, p_Leadsource,
    p_PoBox);
END //

CREATE PROCEDURE rpt_CRMInsertProduct(
  p_ProductId VARCHAR(500), p_Product_Owner VARCHAR(500), p_Product_Owner_Id VARCHAR(500),
  p_ProductName VARCHAR(500), p_ProductCode VARCHAR(500), p_Product_Active VARCHAR(500),
  p_Sales_Start_Date VARCHAR(500), p_Created_By VARCHAR(500), p_Created_By_Id VARCHAR(500),
  p_Modified_By VARCHAR(500), p_Modified_By_Id VARCHAR(500), p_Created_Time VARCHAR(500),
  p_Modified_Time VARCHAR(500), p_Description_ VARCHAR(500), p_Image_Word VARCHAR(500))
BEGIN
  INSERT INTO CRM_PRODUCTS (ProductId, Product_Owner, Product_Owner_Id, ProductName, ProductCode, Product_Active,
    Sales_Start_Date, Created_By, Created_By_Id, Modified_By, Modified_By_Id, Created_Time,
    Modified_Time, Description_, Image_Word)
  VALUES (p_ProductId, p_Product_Owner, p_Product_Owner_Id, p_ProductName, p_ProductCode, p_Product_Active,
    p_Sales_Start_Date, p_Created_By, p_Created_By_Id, p_Modified_By, p_Modified_By_Id, p_Created_Time,
    p_Modified_Time, p_Description_, p_Image_Word);
END //

CREATE PROCEDURE RPT_HUEBCRMREPORT()
BEGIN
  SELECT * FROM CRM_DETAIL_REPORT ORDER BY CONTACTID;
END //

CREATE PROCEDURE rpt_CrmStye(p_styleID VARCHAR(100))
BEGIN
  SELECT STYLEID, PRODUCTNAME, PRODUCTCODE, IMAGEVIEW FROM CRM_STYLES WHERE STYLEID = p_styleID;
END //

CREATE PROCEDURE INVFGSALESRPTNEW()
BEGIN
  SELECT * FROM FG_SALES_REGISTER ORDER BY INVNO;
END //

CREATE PROCEDURE InvFGStkRegtrNew()
BEGIN
  SELECT * FROM FG_STOCK_REGISTER ORDER BY MAPDS;
END //

CREATE PROCEDURE rpt_Style_data_Vds()
BEGIN
  SELECT * FROM VDS_STYLES ORDER BY DSG_STYLEID;
END //

DELIMITER ;
