-- Company database of TELNOLOR: the tables and columns that the bill screen and DataProvider use.
-- Create it with:  sqlite3 TELNOLOR.mdb < schema.sql   (see README.md)

CREATE TABLE account_info (ac_code INTEGER PRIMARY KEY, ac_name TEXT(255));

CREATE TABLE item_head (ih_code INTEGER PRIMARY KEY, ih_name TEXT(255), ih_sadd DOUBLE, ih_sless DOUBLE, ih_padd DOUBLE, ih_pless DOUBLE, ih_active INTEGER);

CREATE TABLE item_info (item_code INTEGER PRIMARY KEY, item_name TEXT(255), item_hcode INTEGER, item_srate DOUBLE, item_prate DOUBLE, item_active INTEGER);

CREATE TABLE sale_info (sinfo_id INTEGER, sinfo_no INTEGER, sinfo_date DATETIME, sinfo_pcode INTEGER, sinfo_sale_ac INTEGER,
  sinfo_nature INTEGER, sinfo_bill_no TEXT(255), sinfo_bill_dt DATETIME, sinfo_bill_amt DOUBLE, sinfo_remarks TEXT(255), sinfo_vehicle TEXT(255),
  sinfo_pcs INTEGER, sinfo_qty DOUBLE,
  sinfo_taxable DOUBLE, sinfo_gst DOUBLE, sinfo_total DOUBLE, sinfo_bundel DOUBLE, sinfo_pipe DOUBLE, sinfo_rebat DOUBLE,
  sinfo_lab_rate DOUBLE, sinfo_labour DOUBLE, sinfo_comm DOUBLE,
  sinfo_add DOUBLE, sinfo_less DOUBLE, sinfo_gto DOUBLE,
  sinfo_cutt_rate DOUBLE, sinfo_cutt_amt DOUBLE, sinfo_fre_rate DOUBLE, sinfo_freight DOUBLE, sinfo_freight_code INTEGER,
  sinfo_fre_name TEXT(255), sinfo_coin_adj DOUBLE, sinfo_uid INTEGER);

CREATE TABLE pur_info (pinfo_id INTEGER, pinfo_no INTEGER, pinfo_date DATETIME, pinfo_pcode INTEGER, pinfo_pur_ac INTEGER,
  pinfo_nature INTEGER, pinfo_bill_no TEXT(255), pinfo_bill_dt DATETIME, pinfo_bill_amt DOUBLE, pinfo_remarks TEXT(255), pinfo_vehicle TEXT(255),
  pinfo_pcs INTEGER, pinfo_qty DOUBLE,
  pinfo_taxable DOUBLE, pinfo_gst DOUBLE, pinfo_total DOUBLE, pinfo_bundel DOUBLE, pinfo_pipe DOUBLE, pinfo_rebat DOUBLE,
  pinfo_lab_rate DOUBLE, pinfo_labour DOUBLE, pinfo_comm DOUBLE,
  pinfo_add DOUBLE, pinfo_less DOUBLE, pinfo_gto DOUBLE,
  pinfo_cutt_rate DOUBLE, pinfo_cutt_amt DOUBLE, pinfo_fre_rate DOUBLE, pinfo_freight DOUBLE, pinfo_freight_code INTEGER,
  pinfo_fre_name TEXT(255), pinfo_coin_adj DOUBLE, pinfo_uid INTEGER);

CREATE TABLE sale_items (sitem_sinfo_id INTEGER, sitem_sinfo_no INTEGER, sitem_sinfo_date DATETIME, sitem_isrno INTEGER, sitem_hcode INTEGER, sitem_icode INTEGER,
  sitem_iname TEXT(255), sitem_runqty DOUBLE, sitem_pcs INTEGER, sitem_qty DOUBLE, sitem_lrate DOUBLE, sitem_radd DOUBLE,
  sitem_rless DOUBLE, sitem_rate DOUBLE, sitem_unit TEXT(50), sitem_taxable DOUBLE, sitem_sale_ac INTEGER, sitem_rogst DOUBLE, sitem_gst DOUBLE,
  sitem_total DOUBLE, sitem_thickness DOUBLE, sitem_length DOUBLE, sitem_bundel DOUBLE, sitem_pipe DOUBLE, sitem_remark TEXT(255));

CREATE TABLE pur_items (pitem_pinfo_id INTEGER, pitem_pinfo_no INTEGER, pitem_pinfo_date DATETIME, pitem_isrno INTEGER, pitem_hcode INTEGER, pitem_icode INTEGER,
  pitem_iname TEXT(255), pitem_runqty DOUBLE, pitem_pcs INTEGER, pitem_qty DOUBLE, pitem_lrate DOUBLE, pitem_radd DOUBLE,
  pitem_rless DOUBLE, pitem_rate DOUBLE, pitem_unit TEXT(50), pitem_taxable DOUBLE, pitem_pur_ac INTEGER, pitem_rogst DOUBLE, pitem_gst DOUBLE,
  pitem_total DOUBLE, pitem_thickness DOUBLE, pitem_length DOUBLE, pitem_bundel DOUBLE, pitem_pipe DOUBLE, pitem_remark TEXT(255));

CREATE TABLE voucher_info (VouInfo_VouNo INTEGER, VouInfo_VouDate DATETIME, VouInfo_PCode INTEGER,
  VouInfo_Amount DOUBLE, VouInfo_DrCr INTEGER, VouInfo_VType TEXT(10),
  VouInfo_SP_No INTEGER, VouInfo_Bill_No TEXT(255), VouInfo_Bill_Dt DATETIME,
  VouInfo_Narration TEXT(255), VouInfo_Supporint_File TEXT(255), VouInfo_BCode INTEGER,
  VouInfo_Reserve INTEGER, VouInfo_Intt DOUBLE, VouInfo_UID INTEGER);

-- Cash (code 1) is posted to by the bill screen itself; codes 2 to 8 are the ledgers that the
-- default settings (App.config, *_PCode) name.
INSERT INTO account_info (ac_code, ac_name) VALUES (1, 'Cash');
INSERT INTO account_info (ac_code, ac_name) VALUES (2, 'GST');
INSERT INTO account_info (ac_code, ac_name) VALUES (3, 'Freight');
INSERT INTO account_info (ac_code, ac_name) VALUES (4, 'Labour');
INSERT INTO account_info (ac_code, ac_name) VALUES (5, 'Commission');
INSERT INTO account_info (ac_code, ac_name) VALUES (6, 'Write Off');
INSERT INTO account_info (ac_code, ac_name) VALUES (7, 'Rebate');
INSERT INTO account_info (ac_code, ac_name) VALUES (8, 'Cutting');
