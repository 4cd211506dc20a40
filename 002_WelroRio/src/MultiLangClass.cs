/*
 * Looks up UI strings by ID in an XML-backed DataSet, returning either the English or the local
 * column depending on the current language type. The constructor loads the schema and data from a
 * datastore folder beside the executing assembly, and creates the XML file if it does not exist.
 * SetStringByID appends a new row and rewrites the file, while GetStringByID reads a single
 * matching row.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Data;

using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace WelroRio
{
    public class MultiLangClass : IDisposable
    {
        private int iCurLangType = 0;

        public int CurrentLangType 
        {
            set
            {
                iCurLangType = value;
            }
            get
            {
                return iCurLangType;
            }
        }

        private string strAppPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        private string strXmlFile = "";
        DataSet dsLang = null;
        public MultiLangClass(int iLangType)
        {
            iCurLangType = iLangType;
            dsLang = new DataSet();
            dsLang.Reset();

            // If the schema is missing, the constructor returns early with no tables, so the later
            // methods see Tables.Count of zero and return false or an empty string.
            if (File.Exists(strAppPath + "/datastore/multilang.xsd") == true)
            {
                dsLang.ReadXmlSchema(strAppPath + "/datastore/multilang.xsd");
            }
            else
            {
                MessageBox.Show(strAppPath + "\\datastore\\multilang.xsd does not exist.");
                return;
            }

            strXmlFile = strAppPath + "/datastore/multilang.xml";
            if (File.Exists(strXmlFile) == true)
            {
                dsLang.ReadXml(strXmlFile);
                int iRow = dsLang.Tables[0].Rows.Count;
            }
            else
            {
                // Writes the schema-only, empty DataSet so the file exists for the next run.
                dsLang.WriteXml(strXmlFile);
                MessageBox.Show(strAppPath + "\\datastore\\multilang.xml is initialized. Please check multilan.xml file");
            }
        }

        public bool SetStringByID(string strID, string strEng, string strLocal)
        {
            // Single quotes are doubled so the ID stays a literal inside the filter expression;
            // for example it's becomes lang_id='it''s'.
            string strFind = string.Format("lang_id='{0}'", (strID ?? "").Replace("'", "''"));
            if (dsLang.Tables.Count == 0)
            {
                return false;
            }
            DataRow[] drs = dsLang.Tables[0].Select(strFind);
            if (drs.Length > 0)  // means there is already a same record
            {
                MessageBox.Show("SetStringByID() Error, there is duplicated record");
                return false;
            }
            else
            {
                DataRow dr = dsLang.Tables[0].NewRow();
                dr["lang_id"] = strID;
                dr["lang_eng"] = strEng;
                dr["lang_local"] = strLocal;

                dsLang.Tables[0].Rows.Add(dr);
                // Every successful add rewrites the whole XML file.
                dsLang.WriteXml(strXmlFile);
                return true;
            }      
        }

        public string GetStringByID(string strID)
        {
            string Ret = "";
            string strFind = string.Format("lang_id='{0}'", (strID ?? "").Replace("'", "''"));
            if (dsLang.Tables.Count == 0)
            {
                return Ret;
            }
            DataRow[] drs = dsLang.Tables[0].Select(strFind);
            // Zero matches and several matches both yield an empty string.
            if (drs.Length == 1) // found Just 1
            {
                DataRow dr = drs[0];
                // Type 1 selects lang_local; any other value, including the default 0, selects
                // lang_eng.
                if (iCurLangType == 1)
                {
                    Ret = dr["lang_local"].ToString();
                }
                else
                {
                    Ret = dr["lang_eng"].ToString();
                }
            }

            return Ret;
        }

        public void Dispose()
        {
            if (dsLang.IsInitialized == true)
            {
                dsLang.Clear();
            }
            dsLang.Dispose();
        }
    }
}
