-- PostgreSQL schema of the web site (001_jalreren), worked out from the SQL in 001_jalreren/src.
-- Column ORDER matters where the code does SELECT * and reads by ordinal.
-- Loaded once by 001_jalreren/site.sh into a new database; seed.sql follows.

-- Npgsql 3+ sends C# string parameters typed as text; the pages compare them with integer
-- columns (e.g. adminlevel.admin_number in dbClass.GetClassOfThisForm). One implicit cast here
-- lets that SQL run unchanged.
CREATE CAST (text AS integer) WITH INOUT AS IMPLICIT;

CREATE TABLE userinf (                      -- ordinals 0..22 fixed by u1/s2 ServerFieldName enum
  user_key            serial PRIMARY KEY,   -- 0  (GetInt32)
  user_id             text NOT NULL DEFAULT '', -- 1 ('' = not a UCS login user; 'administrator' is special)
  first_name          text,                 -- 2
  middle_name         text,                 -- 3
  last_name           text,                 -- 4
  nickname            text,                 -- 5
  desktop_phone1      text,                 -- 6
  desktop_phone2      text,                 -- 7
  desktop_phone3      text,                 -- 8
  master_desktop_phone text,                -- 9
  cellular_phone      text,                 -- 10
  email_address1      text,                 -- 11
  home_telephone      text,                 -- 12
  home_address        text,                 -- 13
  office_name         text,                 -- 14
  office_department   text,                 -- 15
  office_telephone    text,                 -- 16
  office_fax          text,                 -- 17
  office_address      text,                 -- 18
  email_address2      text,                 -- 19
  url                 text,                 -- 20
  picture_index       integer,              -- 21 (set as quoted literal; read as int via allclientstatus)
  shared_flag         boolean DEFAULT true, -- 22 (compared with 'True')
  subscriber_flag     boolean DEFAULT true, -- compared with 'True'/'False'/true
  pbx_system_key      integer               -- systeminf.system_key; '-1' = none
);

CREATE TABLE clientprofile (                -- SELECT * read: 0 client_key, 2 user_password
  client_key          integer PRIMARY KEY,  -- = userinf.user_key
  category            text DEFAULT '1',     -- '1' user, '2' admin (m14)   [int also works with the literals]
  user_password       text,                 -- ordinal 2 (plain, or EncryptPassword hex when PasswordEncryption=1)
  admin_level         integer DEFAULT 10,   -- 1 = top admin .. 10 = ordinary (Session["userclass"])
  must_change_password boolean DEFAULT false,
  account_locked      boolean DEFAULT false,
  account_disabled    boolean DEFAULT false,
  locked_duration_dateinf text,             -- read with GetString
  locked_duration_timeinf text,
  video_high_quality  boolean DEFAULT false
);

CREATE TABLE client_picture (
  picture_sequenceno  serial PRIMARY KEY,
  client_key          integer,
  picture_data        text                  -- upper-case hex of zlib-compressed image (002 CCommonFunctionsLib.ConvPictureToString)
);

CREATE TABLE systeminf (                    -- PBX systems (s9 lists SELECT *; its markup binds the columns by name)
  system_key          serial PRIMARY KEY,
  site_name           text,
  system_type         text,
  voice_networking_code text,
  ipv4_address        text,                 -- s9 information: IP, version, capacity, licences, mobile licences, date/time
  system_version      text,
  system_capacity     integer,
  number_of_license   integer,
  number_of_mobile_license integer,
  dateinf             text,
  timeinf             text
);

CREATE TABLE localsysteminf (               -- SELECT * read: 2 site, 3 ip, 4 firewall ip
  local_system_key    bigserial PRIMARY KEY,
  parent_system_key   bigint,
  local_site_name     text,
  local_ipv4_address  text,
  firewall_ipv4_address text
);

CREATE TABLE adminlevel (
  admin_number        integer PRIMARY KEY,  -- menu/form number (102..322, 923); code passes it as a string in dbClass.GetClassOfThisForm
  allowed_admin_level integer NOT NULL      -- highest (numerically) userclass allowed
);

CREATE TABLE limitrestriction (
  property            text PRIMARY KEY,     -- '107','108','109','111','115','117','131','132','143'
  limitation          integer
);

CREATE TABLE protocol (
  property_key        text,
  property            text,
  lvalue              integer
);

CREATE TABLE serverinf (
  serverinf_serialkey integer PRIMARY KEY DEFAULT 1,
  version             text,
  authentication_header integer DEFAULT 0,  -- 0/1 written as quoted literals
  encription          integer DEFAULT 0,
  weblink_title       text,
  weblink_url         text,
  weblink_view_type   integer DEFAULT 0
);

CREATE TABLE serveroamoption (
  option_key          integer PRIMARY KEY DEFAULT 1,
  soms_client_status_update_interval integer,
  phone_presence_update_interval integer,
  client_check_interval integer,
  process_check_interval integer,
  system_check_interval integer,
  webadmin_timeout    integer,
  faultlog_filename   text,
  faultlog_filesize   integer,
  backup_position     text,
  backup_when         integer,               -- weekday index
  backup_start_timeinf text,                 -- RadioButtonList value
  data_preservation_period integer,
  on_demand_backup_request boolean DEFAULT false
);

CREATE TABLE logoption (
  code                text,
  item                text,
  report              text,                  -- RadioButtonList value
  save                text,
  category            text
);

CREATE TABLE loghistory (                    -- SELECT * into grids; display columns bound in missing markup
  log_key             serial PRIMARY KEY,
  category            text,                  -- 'Notice' / 'Warning'
  dateinf             text,                  -- 'yyyy-MM-dd' (compared to text params and cast ::date)
  timeinf             text,
  user_key            integer,
  code                text,
  cause               text,                  -- shown by r1_1/r1_2 (LabelCause, LabelProcess, LabelDescription)
  process             text,
  description         text
);

-- service_type holds the client's log type (002 LOG_TYPE): 1 incoming, 2 outgoing, 3 conference,
-- 15 missed call, 17 ICR routed, 18 ICR failed (calls); 4 IM, 5 sharing, 6 file send, 7 web push,
-- 8 video, 19 whiteboard, 20 desktop sharing, 21 presentation, 22 remote monitoring (features).
-- user_name is the user's first_name (the log pages search it as the name).
CREATE TABLE recent_call_history (user_name text, service_type text, dateinf text, timeinf text,
  peer_name text, peer_number text, co text);   -- r1_3 shows peer, number, CO line
CREATE TABLE recent_feature_history (user_name text, service_type text, dateinf text, timeinf text, peer_name text);
CREATE TABLE recent_filesend_history (user_name text, peer_name text, dateinf text, timeinf text,
  file_name text, file_size integer DEFAULT 0, file_send_result integer DEFAULT 0);   -- r1_5: int.Parse(size); result 0 success, 1 failed
-- One row per logged-in client (m25/m26/m28 treat any row as "logged in"); r1_6 lists them.
CREATE TABLE client_logininf (user_id text, first_name text, os text, public_ip text, private_ip text,
  nat boolean DEFAULT false, relay boolean DEFAULT false, dateinf text, timeinf text);
CREATE TABLE callconnection (first_name text, user_id text, result_code integer, pbx_ip text,
  use_firewall integer DEFAULT 0, remote integer DEFAULT 0,   -- r1_7 drop-down values 0/1
  phone_number text, connected_number text);

CREATE TABLE versionmatch (
  version_key         bigserial PRIMARY KEY,
  client_version      text,
  device_type         integer,               -- 1 PC, 2 Windows Mobile, 3 Android (4 possible); compared both quoted and unquoted
  compatibility       text,                  -- '0'/'1'
  read_only           text                   -- '0'/'1'
);

CREATE TABLE memorial_day (
  memorial_seqno      serial PRIMARY KEY,
  memorial_date       text,                  -- read with GetString
  description         text
);

CREATE TABLE noticemessage (subject text, contents text);

CREATE TABLE schedule_folderlist (
  serial_key          serial PRIMARY KEY,
  folder_name         text,
  creator_key         integer,               -- 1 = admin
  public_flag         boolean
);
CREATE TABLE schedule_manager (folder_key integer, manager_key integer);
CREATE TABLE schedule_datalist (subject text, schedule_location text, contents text, creator_key integer,
  created_dateinf text,                       -- the entry's day 'yyyy-MM-dd' (u3 calendar reads it so)
  start_timeinf text, end_timeinf text);      -- 'HH:mm:ss' (s2_2 lists today's entries by start)

CREATE TABLE organization (
  department_key      serial PRIMARY KEY,    -- root row: key 1, parent -1
  parent_key          integer,
  office_department   text
);

CREATE TABLE weblink_parameter (sequence_no integer, param_name text, param_value integer);   -- ordinals 0,1,2

CREATE TABLE multiweblink (                  -- 34 columns, read by ordinal (FormMultiInfo, m24)
  background_color text, background_image_url text, title_text text, title_font text,
  title_font_size integer, title_font_italic boolean, title_font_bold boolean, title_image_url text,
  title_align text, link_image_url text, link_align text, link_arrage text,
  col12_unknown text,                        -- ordinal 12 is never read (name unknown)
  link_font text, link_font_size integer, bottom_text text, bottom_font text, bottom_font_size integer,
  bottom_image_url text, bottom_align text, bottom_font_italic boolean, bottom_font_bold boolean,
  link_image_width integer, link_image_height integer, title_font_color text, bottom_font_color text,
  link_body text, link_body_visible boolean, link_body_align text, link_body_location text, link_body_font text,
  hr_top_visible boolean, hr_bottom_visible boolean, link_banner_with_text boolean
);
CREATE TABLE multiweblink_list (list_key serial PRIMARY KEY, list_title text, list_url text, list_url_image_type boolean, list_url_image_url text);
CREATE TABLE multiweblink_parameter (param_key serial PRIMARY KEY, list_key integer, param_name text, param_value integer);

CREATE TABLE client_restriction_templates (
  template_key serial PRIMARY KEY, template_description text,
  presence_entry_count integer, presence_video_status boolean, presence_schedule_status boolean,
  presence_remote_monitoring_status boolean, private_contact_entry_count integer, allow_icr boolean,
  icr_scenario_entry_count integer, allow_remote_call_forward boolean, allow_group_call boolean,
  allow_meetme_conference_call boolean, allow_scheduled_dial boolean, allow_record_call boolean,
  allow_flexible_button boolean, allow_voice_mail_selection boolean, allow_step_call boolean,
  allow_playback_wave_file boolean, allow_send_sms boolean, allow_call_memo boolean, allow_call_pickup boolean,
  allow_meetme_chattingroom boolean, allow_application_sharing boolean, allow_desktop_sharing boolean,
  allow_whiteboard boolean, allow_file_send boolean, file_send_maximum_size integer,
  schedule_appointment_entry_count integer, allow_normal_video boolean, allow_video_format_qcif boolean,
  allow_video_format_cif boolean, allow_video_format_vga boolean, allow_presentation_mode boolean,
  allow_remote_monitoring boolean, restricted_feature_invisible boolean
);
CREATE TABLE client_restriction (            -- same 33 feature columns after client_key (ordinals 1..33)
  client_key integer PRIMARY KEY,
  presence_entry_count integer, presence_video_status boolean, presence_schedule_status boolean,
  presence_remote_monitoring_status boolean, private_contact_entry_count integer, allow_icr boolean,
  icr_scenario_entry_count integer, allow_remote_call_forward boolean, allow_group_call boolean,
  allow_meetme_conference_call boolean, allow_scheduled_dial boolean, allow_record_call boolean,
  allow_flexible_button boolean, allow_voice_mail_selection boolean, allow_step_call boolean,
  allow_playback_wave_file boolean, allow_send_sms boolean, allow_call_memo boolean, allow_call_pickup boolean,
  allow_meetme_chattingroom boolean, allow_application_sharing boolean, allow_desktop_sharing boolean,
  allow_whiteboard boolean, allow_file_send boolean, file_send_maximum_size integer,
  schedule_appointment_entry_count integer, allow_normal_video boolean, allow_video_format_qcif boolean,
  allow_video_format_cif boolean, allow_video_format_vga boolean, allow_presentation_mode boolean,
  allow_remote_monitoring boolean, restricted_feature_invisible boolean
);

CREATE TABLE mobile_audio_by_client (        -- ordinals 0..21
  client_key integer PRIMARY KEY, audio_setting_mode integer,
  handset_enable_ns boolean, handset_ns_mode integer, handset_enable_agc boolean, handset_agc_mode integer,
  handset_enable_ec boolean, handset_ec_mode integer, handset_aecm_mode integer, handset_aecm_enable_cng boolean,
  handset_aes_mode integer, handset_aes_saturation integer,
  speaker_enable_ns boolean, speaker_ns_mode integer, speaker_enable_agc boolean, speaker_agc_mode integer,
  speaker_enable_ec boolean, speaker_ec_mode integer, speaker_aecm_mode integer, speaker_aecm_enable_cng boolean,
  speaker_aes_mode integer, speaker_aes_saturation integer
);
CREATE TABLE mobile_audio_by_model (         -- ordinals 0..22
  model_name text PRIMARY KEY, model_description text, audio_setting_mode integer,
  handset_enable_ns boolean, handset_ns_mode integer, handset_enable_agc boolean, handset_agc_mode integer,
  handset_enable_ec boolean, handset_ec_mode integer, handset_aecm_mode integer, handset_aecm_enable_cng boolean,
  handset_aes_mode integer, handset_aes_saturation integer,
  speaker_enable_ns boolean, speaker_ns_mode integer, speaker_enable_agc boolean, speaker_agc_mode integer,
  speaker_enable_ec boolean, speaker_ec_mode integer, speaker_aecm_mode integer, speaker_aecm_enable_cng boolean,
  speaker_aes_mode integer, speaker_aes_saturation integer
);

CREATE TABLE ucuser_profile (client_key integer, client_device integer, im_status integer, phone_status integer, user_definedstring text);
CREATE TABLE private_memberlist (owner_key integer, member_key integer,   -- a user's presence member list
  blocked integer DEFAULT 0,                  -- 1 = the owner blocked this member (client presence list "blocked")
  group_key integer);                         -- presence_group the owner filed the member under (NULL = none)
CREATE TABLE presence_group (group_key serial PRIMARY KEY, owner_key integer, group_name text);   -- groups a user makes in the client
CREATE TABLE sync_workingdb (work_type text, client_key text, process_name text, desktop_phone1 text, pbx_system_key text);
CREATE TABLE admin_message (message_key serial PRIMARY KEY, dateinf text, timeinf text, subject text, contents text, destination integer);
CREATE TABLE admin_message_link (message_key integer /* + recipient key */);
CREATE TABLE email_smtp_server (server_address text, server_port_number integer, user_id text, user_password text, use_spa integer, return_email_address text, connect_type integer);
CREATE TABLE email_useradded (email_title text, email_content text, replace1 text, replace2 text, replace3 text, replace4 text);
CREATE TABLE email_sendresult (result_key serial PRIMARY KEY, client_key integer, kind integer, number_of_trial integer, current_state integer /* + user_id, first_name used by one query */);
CREATE TABLE icr_oam (work_time_start text, work_time_stop text, off_time_start text, off_time_stop text, work_day text);
CREATE TABLE ldap_server (                   -- SELECT * ordinals: 0 name,1 ip,2 login,3 ?,4 port,5 ssl,6 timeout,7 entries,8 base
  server_name text, server_ip text, requires_login boolean, serial_key serial PRIMARY KEY,
  server_port_number integer, use_secure_sockets_layer boolean, search_timeout integer,
  maximum_number_of_entry integer, search_base text
);
CREATE TABLE serverstatus (name text, ip_address text, status integer);
CREATE TABLE processstatus (name text, status integer);

-- Views and functions the pages call.

-- s2_2: a user's schedule entries on the days start..end ('yyyy-MM-dd'), with the times it lists.
CREATE FUNCTION get_schedule_open(text, text, integer) RETURNS TABLE(start_timeinf text, end_timeinf text, subject text) AS $$
  SELECT d.start_timeinf, d.end_timeinf, d.subject FROM schedule_datalist d
   WHERE d.creator_key = $3 AND d.created_dateinf >= $1 AND d.created_dateinf <= $2
$$ LANGUAGE sql;

-- s1 (client list) and s2_2 (one user's status). UCS accounts only (user_id set), not the web
-- administrator; status 0 = offline when the user has no ucuser_profile row. No table keeps a
-- client's video state or version (the server only passes them on live), so video_status is 0
-- and client_version empty. schedule_status is 1 while one of today's schedule entries is running.
CREATE VIEW clientstatus AS SELECT s.voice_networking_code, u.desktop_phone1, u.user_id, u.first_name, u.nickname, u.office_department,
   COALESCE(p.im_status, 0) AS im_status, COALESCE(p.phone_status, 0) AS phone_status, 0 AS video_status, ''::text AS client_version
   FROM userinf u LEFT JOIN systeminf s ON s.system_key = u.pbx_system_key LEFT JOIN ucuser_profile p ON p.client_key = u.user_key
   WHERE u.user_id <> '' AND u.user_id <> 'administrator';
CREATE VIEW allclientstatus AS SELECT COALESCE(p.im_status, 0) AS im_status, COALESCE(p.phone_status, 0) AS phone_status, 0 AS video_status,
   CASE WHEN EXISTS (SELECT 1 FROM get_schedule_open(to_char(now(), 'YYYY-MM-DD'), to_char(now(), 'YYYY-MM-DD'), u.user_key) o
                      WHERE o.start_timeinf <= to_char(now(), 'HH24:MI:SS') AND o.end_timeinf > to_char(now(), 'HH24:MI:SS'))
        THEN 1 ELSE 0 END AS schedule_status,
   u.first_name, u.user_id, u.nickname, u.desktop_phone1, u.desktop_phone2, u.desktop_phone3, u.office_telephone, u.cellular_phone,
   u.office_name, u.office_department, u.office_fax, u.office_address, u.home_telephone, u.home_address, u.email_address1,
   u.picture_index, u.user_key FROM userinf u LEFT JOIN ucuser_profile p ON p.client_key = u.user_key;

-- r2_1: size of each UCS user's presence member list (private_memberlist) and how many of them
-- the user blocked.
CREATE VIEW count_presence_member AS SELECT u.user_key, u.user_id, u.first_name,
   (SELECT count(*) FROM private_memberlist m WHERE m.owner_key = u.user_key) AS presence_count,
   (SELECT count(*) FROM private_memberlist m WHERE m.owner_key = u.user_key AND m.blocked = 1) AS blocked_count
   FROM userinf u WHERE u.user_id <> '';
-- m25: each UCS user's presence entry limit (client_restriction, else the system cap
-- limitrestriction 111) beside the members already in the list.
CREATE VIEW count_presence_member_add AS SELECT u.user_key, u.user_id, u.first_name,
   COALESCE(r.presence_entry_count, (SELECT l.limitation FROM limitrestriction l WHERE l.property = '111')) AS presence_entry_count,
   (SELECT count(*) FROM private_memberlist m WHERE m.owner_key = u.user_key) AS presence_count
   FROM userinf u LEFT JOIN client_restriction r ON r.client_key = u.user_key WHERE u.user_id <> '';

-- m25 "allow visible": puts every shared user (the ones dbClass.ReturnTotalSharedUserCount counts)
-- that is not yet there into the user's presence member list; returns how many were added.
CREATE FUNCTION register_presence_member(integer) RETURNS integer AS $$
  WITH added AS (
    INSERT INTO private_memberlist (owner_key, member_key)
    SELECT $1, u.user_key FROM userinf u
     WHERE u.shared_flag AND u.subscriber_flag AND u.user_id <> 'administrator' AND u.user_key <> $1
       AND NOT EXISTS (SELECT 1 FROM private_memberlist m WHERE m.owner_key = $1 AND m.member_key = u.user_key)
    RETURNING 1)
  SELECT count(*)::integer FROM added
$$ LANGUAGE sql;

-- r3_5: logins per user on a day ('yyyy-MM-dd') or in a month ('yyyy-MM-__', a LIKE pattern).
CREATE FUNCTION get_login_count(text) RETURNS TABLE(user_id text, user_name text, count bigint) AS $$
  SELECT l.user_id, l.first_name, count(*) FROM client_logininf l WHERE l.dateinf LIKE $1 GROUP BY l.user_id, l.first_name
$$ LANGUAGE sql;

-- r3_2/r3_3/r3_4 statistics: rows (slot, type, count). Slot is the hour 0-23 (daily, date
-- 'yyyy-MM-dd') or the day 1-31 (monthly, 'yyyy-MM-__'); the date is matched with LIKE. The
-- one-argument form counts every user, the two-argument form the user with that user_key (the
-- history rows name the user by first_name).
-- Call type 1 incoming, 2 outgoing, 3 conference, 4 missed (r3_2 columns 0-3).
CREATE FUNCTION get_daily_call_statistics(text, integer) RETURNS TABLE(hour_no integer, call_type integer, cnt integer) AS $$
  SELECT extract(hour FROM h.timeinf::time)::integer, t.type_no, count(*)::integer
    FROM recent_call_history h JOIN (VALUES ('1', 1), ('2', 2), ('3', 3), ('15', 4)) t(service_type, type_no) ON t.service_type = h.service_type
   WHERE h.dateinf LIKE $1 AND ($2 IS NULL OR h.user_name IN (SELECT first_name FROM userinf WHERE user_key = $2))
   GROUP BY 1, 2
$$ LANGUAGE sql;
CREATE FUNCTION get_monthly_call_statistics(text, integer) RETURNS TABLE(day_no integer, call_type integer, cnt integer) AS $$
  SELECT extract(day FROM h.dateinf::date)::integer, t.type_no, count(*)::integer
    FROM recent_call_history h JOIN (VALUES ('1', 1), ('2', 2), ('3', 3), ('15', 4)) t(service_type, type_no) ON t.service_type = h.service_type
   WHERE h.dateinf LIKE $1 AND ($2 IS NULL OR h.user_name IN (SELECT first_name FROM userinf WHERE user_key = $2))
   GROUP BY 1, 2
$$ LANGUAGE sql;
-- Feature index 0-8 in r3_3's column order: IM, sharing, desktop sharing, whiteboard, file send,
-- web push, video, presentation, remote monitoring.
CREATE FUNCTION get_daily_feature_statistics(text, integer) RETURNS TABLE(hour_no integer, feature_no integer, cnt integer) AS $$
  SELECT extract(hour FROM h.timeinf::time)::integer, t.type_no, count(*)::integer
    FROM recent_feature_history h JOIN (VALUES ('4', 0), ('5', 1), ('20', 2), ('19', 3), ('6', 4), ('7', 5), ('8', 6), ('21', 7), ('22', 8))
         t(service_type, type_no) ON t.service_type = h.service_type
   WHERE h.dateinf LIKE $1 AND ($2 IS NULL OR h.user_name IN (SELECT first_name FROM userinf WHERE user_key = $2))
   GROUP BY 1, 2
$$ LANGUAGE sql;
CREATE FUNCTION get_monthly_feature_statistics(text, integer) RETURNS TABLE(day_no integer, feature_no integer, cnt integer) AS $$
  SELECT extract(day FROM h.dateinf::date)::integer, t.type_no, count(*)::integer
    FROM recent_feature_history h JOIN (VALUES ('4', 0), ('5', 1), ('20', 2), ('19', 3), ('6', 4), ('7', 5), ('8', 6), ('21', 7), ('22', 8))
         t(service_type, type_no) ON t.service_type = h.service_type
   WHERE h.dateinf LIKE $1 AND ($2 IS NULL OR h.user_name IN (SELECT first_name FROM userinf WHERE user_key = $2))
   GROUP BY 1, 2
$$ LANGUAGE sql;
-- ICR results are calls: type 1 incoming calls, 2 ICR routed (success), 3 ICR failed.
CREATE FUNCTION get_daily_icr_statistics(text, integer) RETURNS TABLE(hour_no integer, icr_type integer, cnt integer) AS $$
  SELECT extract(hour FROM h.timeinf::time)::integer, t.type_no, count(*)::integer
    FROM recent_call_history h JOIN (VALUES ('1', 1), ('17', 2), ('18', 3)) t(service_type, type_no) ON t.service_type = h.service_type
   WHERE h.dateinf LIKE $1 AND ($2 IS NULL OR h.user_name IN (SELECT first_name FROM userinf WHERE user_key = $2))
   GROUP BY 1, 2
$$ LANGUAGE sql;
CREATE FUNCTION get_monthly_icr_statistics(text, integer) RETURNS TABLE(day_no integer, icr_type integer, cnt integer) AS $$
  SELECT extract(day FROM h.dateinf::date)::integer, t.type_no, count(*)::integer
    FROM recent_call_history h JOIN (VALUES ('1', 1), ('17', 2), ('18', 3)) t(service_type, type_no) ON t.service_type = h.service_type
   WHERE h.dateinf LIKE $1 AND ($2 IS NULL OR h.user_name IN (SELECT first_name FROM userinf WHERE user_key = $2))
   GROUP BY 1, 2
$$ LANGUAGE sql;
CREATE FUNCTION get_daily_call_statistics(text) RETURNS TABLE(hour_no integer, call_type integer, cnt integer) AS $$
  SELECT * FROM get_daily_call_statistics($1, NULL) $$ LANGUAGE sql;
CREATE FUNCTION get_monthly_call_statistics(text) RETURNS TABLE(day_no integer, call_type integer, cnt integer) AS $$
  SELECT * FROM get_monthly_call_statistics($1, NULL) $$ LANGUAGE sql;
CREATE FUNCTION get_daily_feature_statistics(text) RETURNS TABLE(hour_no integer, feature_no integer, cnt integer) AS $$
  SELECT * FROM get_daily_feature_statistics($1, NULL) $$ LANGUAGE sql;
CREATE FUNCTION get_monthly_feature_statistics(text) RETURNS TABLE(day_no integer, feature_no integer, cnt integer) AS $$
  SELECT * FROM get_monthly_feature_statistics($1, NULL) $$ LANGUAGE sql;
CREATE FUNCTION get_daily_icr_statistics(text) RETURNS TABLE(hour_no integer, icr_type integer, cnt integer) AS $$
  SELECT * FROM get_daily_icr_statistics($1, NULL) $$ LANGUAGE sql;
CREATE FUNCTION get_monthly_icr_statistics(text) RETURNS TABLE(day_no integer, icr_type integer, cnt integer) AS $$
  SELECT * FROM get_monthly_icr_statistics($1, NULL) $$ LANGUAGE sql;
