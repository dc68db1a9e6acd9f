-- Catalog RT401 (LandeRo/srLandeRo): the products of the app's orders, one row each.
-- A procedure parameter p_X is the @X that the code sends.
CREATE DATABASE IF NOT EXISTS RT401;
USE RT401;

CREATE TABLE APP_ORDER_DATA (
  APP_ORDER_ID          VARCHAR(50),
  APP_product_ID        VARCHAR(50),
  APP_product_sku       VARCHAR(50),
  APP_Product_karat     VARCHAR(20),
  APP_Product_Size      VARCHAR(20),
  App_Product_WR        VARCHAR(50),
  APP_Product_Stamping  VARCHAR(100),
  APP_Product_reference VARCHAR(200),
  App_product_SPI       VARCHAR(1000),
  App_Product_Audio     VARCHAR(500),
  App_product_Image     VARCHAR(500)
);

DELIMITER //
CREATE PROCEDURE rtsp_AppDataInsert(p_APP_ORDER_ID VARCHAR(50), p_APP_product_ID VARCHAR(50), p_APP_product_sku VARCHAR(50),
  p_APP_Product_karat VARCHAR(20), p_APP_Product_Size VARCHAR(20), p_App_Product_WR VARCHAR(50),
  p_APP_Product_Stamping VARCHAR(100), p_APP_Product_reference VARCHAR(200), p_App_product_SPI VARCHAR(1000),
  p_App_Product_Audio VARCHAR(500), p_App_product_Image VARCHAR(500))
BEGIN
  INSERT INTO APP_ORDER_DATA VALUES (p_APP_ORDER_ID, p_APP_product_ID, p_APP_product_sku, p_APP_Product_karat,
    p_APP_Product_Size, p_App_Product_WR, p_APP_Product_Stamping, p_APP_Product_reference, p_App_product_SPI,
    p_App_Product_Audio, p_App_product_Image);
END //
DELIMITER ;
