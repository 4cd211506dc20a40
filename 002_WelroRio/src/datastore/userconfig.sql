-- Schema of datastore\userconfig.sdf, the client's settings database. The client creates no table:
-- it expects this file to be shipped beside the program, and userconfig.sdf is built from this
-- script (SQLite dialect, the database the SqlServerCe stand-in opens). INTEGER PRIMARY KEY
-- AUTOINCREMENT stands for an IDENTITY column.
CREATE TABLE accountlist (
    serial_key INTEGER PRIMARY KEY AUTOINCREMENT,
    server_ipaddr NVARCHAR(100), serverline NVARCHAR(200),
    userid NVARCHAR(100), username NVARCHAR(100), useridname NVARCHAR(100), useridline NVARCHAR(200),
    password NVARCHAR(100), savepassword INT,
    passwordencrypted NVARCHAR(100), passwordline NVARCHAR(200),
    picindex INT, picfilename NVARCHAR(260));
CREATE TABLE scheduledial (
    serial_key INTEGER PRIMARY KEY AUTOINCREMENT,
    schedule_date NVARCHAR(100), schedule_time NVARCHAR(100), schedule_datetime NVARCHAR(100),
    schedule_name NVARCHAR(100), dialnumber NVARCHAR(100), memo NVARCHAR(500), schedule_status INT);
CREATE TABLE ldapserver (
    serial_key INT PRIMARY KEY,
    server_name NVARCHAR(100), server_ip NVARCHAR(100),
    requires_login INT, use_secure_socket_layer INT, using_secure_password_authentication INT,
    search_timeout INT, server_port_number INT, maximum_num_of_entry INT,
    search_base NVARCHAR(200), login_id NVARCHAR(100), login_password NVARCHAR(100));
CREATE TABLE generaloption (
    lang_type INT, presence_view_type INT,
    co_ring_file NVARCHAR(260), icm_ring_file NVARCHAR(260), rcvfile_folder NVARCHAR(260),
    selected_ldap_server NVARCHAR(100));
CREATE TABLE calloption (enable_ipbridge INT, enable_srtp INT, codec_type INT);
CREATE TABLE dialrules (
    co_access_code NVARCHAR(20), pbx_access_code NVARCHAR(20), country_code NVARCHAR(20),
    area_code NVARCHAR(20), international_call_code NVARCHAR(20), long_distance_code NVARCHAR(20),
    enblock_dialing_flag INT,
    filter_code1 NVARCHAR(20), filter_code2 NVARCHAR(20), filter_code3 NVARCHAR(20),
    replace_equal_number NVARCHAR(20), pause_time INT, dial_same_area_code INT,
    enable_nonstd_co_call INT, enable_cocall_with_prefixdigit INT,
    prefix_code1 NVARCHAR(20), prefix_code2 NVARCHAR(20), prefix_code3 NVARCHAR(20),
    prefix_code4 NVARCHAR(20), prefix_code5 NVARCHAR(20),
    enable_cocall_with_follow_numofdgts INT, num_of_digits INT);
CREATE TABLE im_template (
    serial_key INTEGER PRIMARY KEY AUTOINCREMENT,
    message NVARCHAR(500));
CREATE TABLE logs (
    history_key INTEGER PRIMARY KEY AUTOINCREMENT,
    service_type INT, icon_type INT,
    dateinf NVARCHAR(50), timeinf NVARCHAR(50), numberinf NVARCHAR(100),
    peer_key INT, used_colineno NVARCHAR(50), first_name NVARCHAR(100),
    file_name NVARCHAR(260), file_size NVARCHAR(50), file_send_result INT,
    datetime NVARCHAR(100), contents NVARCHAR(4000));
-- The dialing rules start as one empty row (the values LoadDialRulesFromDB gives when there is
-- none), so SaveDialRulesToDB updates it with every field.
INSERT INTO dialrules VALUES ('', '', '', '', '', '', 0, '', '', '', '', 0, 0, 0, 0, '', '', '', '', '', 0, 0);
