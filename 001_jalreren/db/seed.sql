-- Rows a first start needs. Loaded once after schema.sql by 001_jalreren/site.sh.

-- Required admin level per menu/form number (m13 lists admin_number > 101; 1 = top administrator).
INSERT INTO adminlevel (admin_number, allowed_admin_level) VALUES
  (102, 1), (103, 1), (104, 1), (105, 1), (106, 1), (107, 1), (108, 1), (109, 1), (110, 1),
  (112, 1), (113, 1), (114, 1), (115, 1), (116, 1), (117, 1), (118, 1), (119, 1), (120, 1),
  (121, 1), (122, 1), (123, 1), (124, 1), (923, 1),
  (201, 1), (202, 1), (203, 1), (204, 1), (205, 1), (207, 1), (208, 1), (209, 1),
  (301, 1), (302, 1), (303, 1), (304, 1), (305, 1), (306, 1), (307, 1), (308, 1), (309, 1),
  (310, 1), (311, 1), (312, 1), (313, 1), (314, 1), (315, 1), (316, 1), (317, 1), (318, 1),
  (319, 1), (320, 1), (321, 1), (322, 1);

-- 107 appointments, 108 ICR scenarios, 109 file send MB, 111 presence entries (restriction caps);
-- 115 internal, 132 external, 117 UCS users (licensed counts); 131 statistics on; 143 force password change.
INSERT INTO limitrestriction (property, limitation) VALUES
  ('107', 100), ('108', 10), ('109', 100), ('111', 100),
  ('115', 1000), ('117', 1000), ('131', 1), ('132', 1000), ('143', 1);

-- The administrator: login id administrator, password admin, stored as
-- cryptographicClass.EncryptPassword("admin", 12345) (web.config PasswordEncryption=1, PasswordEncryptionKey=12345).
INSERT INTO userinf (user_key, user_id, first_name) VALUES (1, 'administrator', 'Administrator');
SELECT setval('userinf_user_key_seq', 1);
INSERT INTO clientprofile (client_key, category, user_password, admin_level) VALUES (1, '2', '516B65AD73', 1);

-- Single rows the settings pages update.
INSERT INTO serverinf (serverinf_serialkey, version) VALUES (1, '1.0');
-- s4's backup schedule as its lists offer it: every day (weekday index 7) at 03:00, kept 3 months;
-- m10's fault log file (name, size in MB).
INSERT INTO serveroamoption (option_key, client_check_interval, process_check_interval, backup_when, backup_start_timeinf,
  data_preservation_period, faultlog_filename, faultlog_filesize) VALUES (1, 60, 60, 7, '03:00:00', 3, 'FaultLog.txt', 10);
INSERT INTO organization (department_key, parent_key, office_department) VALUES (1, -1, 'Organization');
SELECT setval('organization_department_key_seq', 1);

-- Rows the server status page (s8) reads; the servers' own monitor keeps ip_address and status
-- (3 and above shows red).
INSERT INTO serverstatus (name, ip_address, status) VALUES
  ('Application Server', '127.0.0.1', 0), ('Database Server', '127.0.0.1', 0), ('Gateway Server', '127.0.0.1', 0);
INSERT INTO processstatus (name, status) VALUES ('Chatting', 0), ('Diagnosis', 0), ('Directory', 0), ('ICR Presence', 0);

-- The one ICR working-time row the ICR time page (m19) reads and updates.
INSERT INTO icr_oam (work_time_start, work_time_stop, off_time_start, off_time_stop, work_day) VALUES ('09:00', '18:00', '', '', 'MoTuWeThFr');

-- The one multiweblink row the web link portal (FormMultiWebLink) and its settings page (m24)
-- read by ordinal and update; the columns they read with GetString/GetInt32/GetBoolean are set.
INSERT INTO multiweblink VALUES ('White', '', 'Web Link', 'Arial', 14, false, true, '', 'center', '', 'left', 'Vertical',
  NULL, 'Arial', 10, '', 'Arial', 9, '', 'center', false, false, 88, 31, 'Black', 'Black',
  '', false, 'left', 'Top', 'Arial', true, true, false);

-- Feature restriction templates 1..5 (m23_2 lists them and only updates; m23_1 applies them):
-- each starts at the caps of limitrestriction with every feature allowed.
INSERT INTO client_restriction_templates SELECT k, 'Template ' || k,
  100, true, true, true, 100, true, 10, true, true, true, true, true, true, true, true, true, true, true, true,
  true, true, true, true, true, 100, 100, true, true, true, true, true, true, false
  FROM generate_series(1, 5) k;
SELECT setval('client_restriction_templates_template_key_seq', 5);
