-- Creates the system messages database (SysMsgDB_...) the first time the workstation opens it:
-- clsSQLLiteDBManager runs this file in one transaction. Tables and columns are those the SQL of
-- the business layer and the main program reads and writes; the values they take decide the types.

CREATE TABLE SYSTEM_MESSAGES (
  SM_CLIENT TEXT,
  SM_CUSTID TEXT,
  SM_EXCH TEXT,
  SM_GENERAL_MESG TEXT,
  SM_SECID TEXT,
  SM_SEGMENT TEXT,
  SM_TIME TEXT,
  SM_TRANS_CODE INTEGER
);
