-- Company database of TELNOLOR: the tables and columns that the bill screen and DataProvider use.
-- Create it with:  sqlite3 TELNOLOR.mdb < schema.sql   (see README.md)
-- Each table's CHECK refuses text in its INTEGER and DOUBLE columns, as Access refuses it (data type
-- mismatch). SQLite turns numeric text such as '10' or '2.50' into a number first, so only text that
-- is not a number, '' included, fails the statement.

CREATE TABLE account_info (ac_code INTEGER PRIMARY KEY, ac_name TEXT(255));

CREATE TABLE item_head (ih_code INTEGER PRIMARY KEY, ih_name TEXT(255), ih_sadd DOUBLE, ih_sless DOUBLE, ih_padd DOUBLE, ih_pless DOUBLE, ih_active INTEGER,
  CHECK ('text' NOT IN (typeof(ih_sadd), typeof(ih_sless), typeof(ih_padd), typeof(ih_pless), typeof(ih_active))));

CREATE TABLE item_info (item_code INTEGER PRIMARY KEY, item_name TEXT(255), item_hcode INTEGER, item_srate DOUBLE, item_prate DOUBLE, item_active INTEGER,
  CHECK ('text' NOT IN (typeof(item_hcode), typeof(item_srate), typeof(item_prate), typeof(item_active))));

CREATE TABLE sale_info (sinfo_id INTEGER, sinfo_no INTEGER, sinfo_date DATETIME, sinfo_pcode INTEGER, sinfo_sale_ac INTEGER,
  sinfo_nature INTEGER, sinfo_bill_no TEXT(255), sinfo_bill_dt DATETIME, sinfo_bill_amt DOUBLE, sinfo_remarks TEXT(255), sinfo_vehicle TEXT(255),
  sinfo_pcs INTEGER, sinfo_qty DOUBLE,
  sinfo_taxable DOUBLE, sinfo_gst DOUBLE, sinfo_total DOUBLE, sinfo_bundel DOUBLE, sinfo_pipe DOUBLE, sinfo_rebat DOUBLE,
  sinfo_lab_rate DOUBLE, sinfo_labour DOUBLE, sinfo_comm DOUBLE,
  sinfo_add DOUBLE, sinfo_less DOUBLE, sinfo_gto DOUBLE,
  sinfo_cutt_rate DOUBLE, sinfo_cutt_amt DOUBLE, sinfo_fre_rate DOUBLE, sinfo_freight DOUBLE, sinfo_freight_code INTEGER,
  sinfo_fre_name TEXT(255), sinfo_coin_adj DOUBLE, sinfo_uid INTEGER,
  CHECK ('text' NOT IN (typeof(sinfo_id), typeof(sinfo_no), typeof(sinfo_pcode), typeof(sinfo_sale_ac), typeof(sinfo_nature),
    typeof(sinfo_bill_amt), typeof(sinfo_pcs), typeof(sinfo_qty), typeof(sinfo_taxable), typeof(sinfo_gst), typeof(sinfo_total),
    typeof(sinfo_bundel), typeof(sinfo_pipe), typeof(sinfo_rebat), typeof(sinfo_lab_rate), typeof(sinfo_labour), typeof(sinfo_comm),
    typeof(sinfo_add), typeof(sinfo_less), typeof(sinfo_gto), typeof(sinfo_cutt_rate), typeof(sinfo_cutt_amt), typeof(sinfo_fre_rate),
    typeof(sinfo_freight), typeof(sinfo_freight_code), typeof(sinfo_coin_adj), typeof(sinfo_uid))));

CREATE TABLE pur_info (pinfo_id INTEGER, pinfo_no INTEGER, pinfo_date DATETIME, pinfo_pcode INTEGER, pinfo_pur_ac INTEGER,
  pinfo_nature INTEGER, pinfo_bill_no TEXT(255), pinfo_bill_dt DATETIME, pinfo_bill_amt DOUBLE, pinfo_remarks TEXT(255), pinfo_vehicle TEXT(255),
  pinfo_pcs INTEGER, pinfo_qty DOUBLE,
  pinfo_taxable DOUBLE, pinfo_gst DOUBLE, pinfo_total DOUBLE, pinfo_bundel DOUBLE, pinfo_pipe DOUBLE, pinfo_rebat DOUBLE,
  pinfo_lab_rate DOUBLE, pinfo_labour DOUBLE, pinfo_comm DOUBLE,
  pinfo_add DOUBLE, pinfo_less DOUBLE, pinfo_gto DOUBLE,
  pinfo_cutt_rate DOUBLE, pinfo_cutt_amt DOUBLE, pinfo_fre_rate DOUBLE, pinfo_freight DOUBLE, pinfo_freight_code INTEGER,
  pinfo_fre_name TEXT(255), pinfo_coin_adj DOUBLE, pinfo_uid INTEGER,
  CHECK ('text' NOT IN (typeof(pinfo_id), typeof(pinfo_no), typeof(pinfo_pcode), typeof(pinfo_pur_ac), typeof(pinfo_nature),
    typeof(pinfo_bill_amt), typeof(pinfo_pcs), typeof(pinfo_qty), typeof(pinfo_taxable), typeof(pinfo_gst), typeof(pinfo_total),
    typeof(pinfo_bundel), typeof(pinfo_pipe), typeof(pinfo_rebat), typeof(pinfo_lab_rate), typeof(pinfo_labour), typeof(pinfo_comm),
    typeof(pinfo_add), typeof(pinfo_less), typeof(pinfo_gto), typeof(pinfo_cutt_rate), typeof(pinfo_cutt_amt), typeof(pinfo_fre_rate),
    typeof(pinfo_freight), typeof(pinfo_freight_code), typeof(pinfo_coin_adj), typeof(pinfo_uid))));

CREATE TABLE sale_items (sitem_sinfo_id INTEGER, sitem_sinfo_no INTEGER, sitem_sinfo_date DATETIME, sitem_isrno INTEGER, sitem_hcode INTEGER, sitem_icode INTEGER,
  sitem_iname TEXT(255), sitem_runqty DOUBLE, sitem_pcs INTEGER, sitem_qty DOUBLE, sitem_lrate DOUBLE, sitem_radd DOUBLE,
  sitem_rless DOUBLE, sitem_rate DOUBLE, sitem_unit TEXT(50), sitem_taxable DOUBLE, sitem_sale_ac INTEGER, sitem_rogst DOUBLE, sitem_gst DOUBLE,
  sitem_total DOUBLE, sitem_thickness DOUBLE, sitem_length DOUBLE, sitem_bundel DOUBLE, sitem_pipe DOUBLE, sitem_remark TEXT(255),
  CHECK ('text' NOT IN (typeof(sitem_sinfo_id), typeof(sitem_sinfo_no), typeof(sitem_isrno), typeof(sitem_hcode), typeof(sitem_icode),
    typeof(sitem_runqty), typeof(sitem_pcs), typeof(sitem_qty), typeof(sitem_lrate), typeof(sitem_radd), typeof(sitem_rless),
    typeof(sitem_rate), typeof(sitem_taxable), typeof(sitem_sale_ac), typeof(sitem_rogst), typeof(sitem_gst), typeof(sitem_total),
    typeof(sitem_thickness), typeof(sitem_length), typeof(sitem_bundel), typeof(sitem_pipe))));

CREATE TABLE pur_items (pitem_pinfo_id INTEGER, pitem_pinfo_no INTEGER, pitem_pinfo_date DATETIME, pitem_isrno INTEGER, pitem_hcode INTEGER, pitem_icode INTEGER,
  pitem_iname TEXT(255), pitem_runqty DOUBLE, pitem_pcs INTEGER, pitem_qty DOUBLE, pitem_lrate DOUBLE, pitem_radd DOUBLE,
  pitem_rless DOUBLE, pitem_rate DOUBLE, pitem_unit TEXT(50), pitem_taxable DOUBLE, pitem_pur_ac INTEGER, pitem_rogst DOUBLE, pitem_gst DOUBLE,
  pitem_total DOUBLE, pitem_thickness DOUBLE, pitem_length DOUBLE, pitem_bundel DOUBLE, pitem_pipe DOUBLE, pitem_remark TEXT(255),
  CHECK ('text' NOT IN (typeof(pitem_pinfo_id), typeof(pitem_pinfo_no), typeof(pitem_isrno), typeof(pitem_hcode), typeof(pitem_icode),
    typeof(pitem_runqty), typeof(pitem_pcs), typeof(pitem_qty), typeof(pitem_lrate), typeof(pitem_radd), typeof(pitem_rless),
    typeof(pitem_rate), typeof(pitem_taxable), typeof(pitem_pur_ac), typeof(pitem_rogst), typeof(pitem_gst), typeof(pitem_total),
    typeof(pitem_thickness), typeof(pitem_length), typeof(pitem_bundel), typeof(pitem_pipe))));

CREATE TABLE voucher_info (VouInfo_VouNo INTEGER, VouInfo_VouDate DATETIME, VouInfo_PCode INTEGER,
  VouInfo_Amount DOUBLE, VouInfo_DrCr INTEGER, VouInfo_VType TEXT(10),
  VouInfo_SP_No INTEGER, VouInfo_Bill_No TEXT(255), VouInfo_Bill_Dt DATETIME,
  VouInfo_Narration TEXT(255), VouInfo_Supporint_File TEXT(255), VouInfo_BCode INTEGER,
  VouInfo_Reserve INTEGER, VouInfo_Intt DOUBLE, VouInfo_UID INTEGER,
  CHECK ('text' NOT IN (typeof(VouInfo_VouNo), typeof(VouInfo_PCode), typeof(VouInfo_Amount), typeof(VouInfo_DrCr), typeof(VouInfo_SP_No),
    typeof(VouInfo_BCode), typeof(VouInfo_Reserve), typeof(VouInfo_Intt), typeof(VouInfo_UID))));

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
