-- Catalog RTHR (HR/srHr): the employee master and the view srHr reads.
CREATE DATABASE IF NOT EXISTS RTHR;
USE RTHR;

CREATE TABLE PMSEMP (
  emp_cd        VARCHAR(20) PRIMARY KEY,
  emp_name      VARCHAR(100),
  emp_cc        VARCHAR(20),
  emp_sex       VARCHAR(1),
  emp_dob       DATE,
  emp_nat       VARCHAR(10),
  Nationality   VARCHAR(50),
  emp_local_add VARCHAR(200),
  emp_local_tel VARCHAR(30),
  emp_nat_add   VARCHAR(200),
  emp_email     VARCHAR(100),
  emp_doj       DATE,
  emp_dept      VARCHAR(10),
  dept_name     VARCHAR(50),
  emp_desg      VARCHAR(10),
  desg_name     VARCHAR(50),
  emp_grade     VARCHAR(10),
  grade         VARCHAR(50),
  emp_cat       VARCHAR(10),
  category      VARCHAR(50),
  emp_report_to VARCHAR(20),
  emp_appraisor VARCHAR(20),
  emp_rvwr      VARCHAR(20),
  EMP_INACTIVE  VARCHAR(1)
);

CREATE VIEW _vwPMSEMP AS SELECT * FROM PMSEMP;
