// Stand-in for the UC server's SOAP web service /ucs/basicservice.asmx (binding UCSSoap, namespace
// http://vendor.example/BCS.Application.UCS/), which the client calls through UCS_WebRef/UCS.cs and
// WebServiceHandler. Only the operations the client calls are served, SOAP 1.1 document/literal
// wrapped, answered from the web site's PostgreSQL database (users, presence members and their
// groups, presence status, pictures).
// Port: 5091. site.sh's nginx passes http://<site>/ucs/basicservice.asmx to http://127.0.0.1:5091,
// so Start("http://127.0.0.1:5091/ucs/", connectionString).
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Npgsql;

namespace UCServer
{
    public static class BasicService
    {
        private const string Ns = "http://vendor.example/BCS.Application.UCS/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        // The profile columns of a user (userinf u) and its presence status (ucuser_profile p), under
        // the names the client's forms read; text columns are never NULL because the forms cast them.
        private const string UserColumns =
            "u.user_key, u.user_id, COALESCE(u.first_name, '') AS first_name, COALESCE(u.nickname, '') AS nickname, " +
            "COALESCE(u.desktop_phone1, '') AS desktop_phone1, COALESCE(u.desktop_phone2, '') AS desktop_phone2, " +
            "COALESCE(u.desktop_phone3, '') AS desktop_phone3, COALESCE(u.cellular_phone, '') AS cellular_phone, " +
            "COALESCE(u.email_address1, '') AS email_address1, COALESCE(u.home_telephone, '') AS home_telephone, " +
            "COALESCE(u.home_address, '') AS home_address, COALESCE(u.office_name, '') AS office_name, " +
            "COALESCE(u.office_department, '') AS office_department, COALESCE(u.office_telephone, '') AS office_telephone, " +
            "COALESCE(u.office_fax, '') AS office_fax, COALESCE(u.office_address, '') AS office_address, u.picture_index, " +
            "COALESCE(p.im_status, 0) AS im_status, COALESCE(p.phone_status, 0) AS phone_status, " +
            "COALESCE(p.user_definedstring, '') AS today_user_message ";
        private const string UserStatusJoin =
            "LEFT JOIN LATERAL (SELECT s.im_status, s.phone_status, s.user_definedstring FROM ucuser_profile s " +
            "WHERE s.client_key = u.user_key LIMIT 1) p ON true ";
        // The shared directory: the users the site counts as shared (dbClass.ReturnTotalSharedUserCount),
        // found by name or login id as the site's own user searches do.
        private const string DirectoryWhere =
            "WHERE u.shared_flag AND u.subscriber_flag AND u.user_id <> 'administrator' " +
            "AND (upper(u.first_name) LIKE @search OR upper(u.user_id) LIKE @search) ";

        private static string db;

        /// <summary>
        /// Serves the operations at urlPrefix (e.g. "http://127.0.0.1:5091/ucs/") on a background thread.
        /// </summary>
        public static void Start(string urlPrefix, string connectionString)
        {
            db = connectionString;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(urlPrefix);
            listener.Start();
            Thread thread = new Thread(delegate ()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private static void Serve(HttpListenerContext context)
        {
            string strOperation = "";
            try
            {
                // Every request is read as a SOAP envelope. A GET such as basicservice.asmx?wsdl,
                // which an ASP.NET .asmx service answers with its service description, fails to
                // load here and gets a 500 fault.
                XmlDocument docRequest = new XmlDocument();
                docRequest.Load(context.Request.InputStream);
                XmlNamespaceManager nsm = new XmlNamespaceManager(docRequest.NameTable);
                nsm.AddNamespace("soap", SoapNs);
                XmlElement elCall = (XmlElement)docRequest.SelectSingleNode("/soap:Envelope/soap:Body/*", nsm);
                if (elCall == null || elCall.NamespaceURI != Ns)
                    throw new InvalidOperationException("No operation of " + Ns + " in the request body");
                strOperation = elCall.LocalName;
                string strAction = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                if (strAction.Length > 0 && strAction != Ns + strOperation)
                    throw new InvalidOperationException("SOAPAction " + strAction + " does not match " + strOperation);

                object result = Call(strOperation, elCall);
                WriteEnvelope(context.Response, 200, delegate (XmlWriter writer)
                {
                    writer.WriteStartElement(strOperation + "Response", Ns);
                    writer.WriteStartElement(strOperation + "Result", Ns);
                    if (result is DataSet)
                        ((IXmlSerializable)result).WriteXml(writer);
                    else
                        writer.WriteString((string)result);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                });
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("basicservice " + strOperation + ": " + ex.Message);
                WriteEnvelope(context.Response, 500, delegate (XmlWriter writer)
                {
                    writer.WriteStartElement("soap", "Fault", SoapNs);
                    // Every fault is soap:Server here, even for an unknown operation or a
                    // SOAPAction that does not match. An ASP.NET .asmx service reports such faults
                    // in the request as soap:Client.
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", ex.Message);
                    writer.WriteElementString("detail", "");
                    writer.WriteEndElement();
                });
            }
        }

        private static object Call(string strOperation, XmlElement elCall)
        {
            switch (strOperation)
            {
                case "get_GrpNameGrpKey_FromKey_DataSet":
                    // serialkey: the row's number, as the client numbers a group it adds (FormMain.PresenceMembers.cs).
                    return Query("SELECT g.group_name, g.group_key, row_number() OVER (ORDER BY g.group_key)::integer AS serialkey " +
                        "FROM presence_group g WHERE g.owner_key = @key ORDER BY g.group_key",
                        "@key", Key(elCall, "user_key"));
                case "get_AllPresenceUserInfo_FromKey_DataSet":
                    // Members outside every group have a NULL group_name (the client files them under
                    // "Group Not Assigned"). No table keeps time zones, video or monitoring state.
                    return Query("SELECT m.owner_key::text AS owner_key, m.member_key, " + UserColumns + ", " +
                        "CASE WHEN u.user_id <> '' THEN 1 ELSE 0 END AS registered, COALESCE(m.blocked, 0) AS blocked, " +
                        "g.group_key, g.group_name, 0 AS video_status, 0 AS monitoring_allow, " +
                        "0 AS timezone_daylightsaving_use, 0 AS timezone_offset, ''::text AS timezone_region, " +
                        "regexp_replace(COALESCE(u.cellular_phone, ''), '\\D', '', 'g') AS cellular_phone_dgt, " +
                        "regexp_replace(COALESCE(u.office_telephone, ''), '\\D', '', 'g') AS office_telephone_dgt, " +
                        "regexp_replace(COALESCE(u.home_telephone, ''), '\\D', '', 'g') AS home_telephone_dgt, " +
                        "regexp_replace(COALESCE(u.desktop_phone1, ''), '\\D', '', 'g') AS desktop_phone1_dgt, " +
                        "regexp_replace(COALESCE(u.desktop_phone2, ''), '\\D', '', 'g') AS desktop_phone2_dgt, " +
                        "regexp_replace(COALESCE(u.desktop_phone3, ''), '\\D', '', 'g') AS desktop_phone3_dgt " +
                        "FROM private_memberlist m JOIN userinf u ON u.user_key = m.member_key " + UserStatusJoin +
                        "LEFT JOIN presence_group g ON g.group_key = m.group_key AND g.owner_key = m.owner_key " +
                        "WHERE m.owner_key = @key ORDER BY u.first_name, u.user_key",
                        "@key", Key(elCall, "user_key"));
                case "get_UserPicture_FromKey_String":
                    {
                        DataTable dt = Query("SELECT c.picture_data FROM userinf u JOIN client_picture c ON c.picture_sequenceno = u.picture_index " +
                            "WHERE u.user_key = @key AND c.picture_data <> ''", "@key", Key(elCall, "key")).Tables[0];
                        // The client cuts the picture at the "FFFF" end marker.
                        return dt.Rows.Count == 0 ? "NOT_EXIST" : dt.Rows[0][0] + "FFFF";
                    }
                case "get_AllPicture_FromKey_DataSet":
                    return Query("SELECT m.member_key, c.picture_sequenceno, c.picture_data FROM private_memberlist m " +
                        "JOIN userinf u ON u.user_key = m.member_key JOIN client_picture c ON c.picture_sequenceno = u.picture_index " +
                        "WHERE m.owner_key = @key ORDER BY m.member_key", "@key", Key(elCall, "owner_key"));
                case "get_UserInfo_FromKey_DataSet":
                    return Query("SELECT " + UserColumns + "FROM userinf u " + UserStatusJoin + "WHERE u.user_key = @key",
                        "@key", Key(elCall, "key"));
                case "get_AllUserInfoCnt_FromSearchString_DataSet":
                    return Query("SELECT count(*) AS total_count FROM userinf u " + DirectoryWhere,
                        "@search", SearchPattern(elCall));
                case "get_AllUserInfo_FromSearchString_By_Offset_DataSet":
                    // Pages of 100, as WebServiceHandler asks for them.
                    return Query("SELECT " + UserColumns + "FROM userinf u " + UserStatusJoin + DirectoryWhere +
                        "ORDER BY u.first_name, u.user_key LIMIT 100 OFFSET @offset",
                        "@search", SearchPattern(elCall), "@offset", int.Parse(Arg(elCall, "offset")));
                default:
                    throw new InvalidOperationException("Unknown operation " + strOperation);
            }
        }

        private static string Arg(XmlElement elCall, string strName)
        {
            foreach (XmlNode node in elCall.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element && node.LocalName == strName)
                    return node.InnerText;
            }
            throw new ArgumentException("Missing argument " + strName);
        }

        // The client hands user keys as decimal strings.
        private static int Key(XmlElement elCall, string strName)
        {
            return int.Parse(Arg(elCall, strName));
        }

        private static string SearchPattern(XmlElement elCall)
        {
            return "%" + Arg(elCall, "search_string").Trim().ToUpperInvariant() + "%";
        }

        private static DataSet Query(string strSql, params object[] nameValues)
        {
            DataSet ds = new DataSet();
            using (NpgsqlConnection connection = new NpgsqlConnection(db))
            using (NpgsqlCommand command = new NpgsqlCommand(strSql, connection))
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                    command.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                new NpgsqlDataAdapter(command).Fill(ds);
            }
            return ds;
        }

        private static void WriteEnvelope(HttpListenerResponse response, int iStatus, Action<XmlWriter> writeBody)
        {
            MemoryStream stream = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("soap", "Envelope", SoapNs);
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                writer.WriteStartElement("soap", "Body", SoapNs);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            response.StatusCode = iStatus;
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = stream.Length;
            response.OutputStream.Write(stream.GetBuffer(), 0, (int)stream.Length);
            response.OutputStream.Close();
        }
    }
}
