using System;
using System.Web;
using System.Web.SessionState;
using TaeyoNetLib;

namespace jalreren
{
    /// <summary>
    /// Summary description for Global.
    /// </summary>
    public partial class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Values run from 0 to 10 in order, so NO_FIELD_TYPE is 11.
        /// </summary>
        public enum USERCLASS {
            CLASS_ZERO = 0, CLASS_ONE, CLASS_TWO, CLASS_THREE, CLASS_FOUR, CLASS_FIVE, CLASS_SIX, CLASS_SEVEN, CLASS_EIGHT,
            CLASS_NINE, CLASS_TEN, NO_FIELD_TYPE
        };

        public static string global_userid;
        public static string global_userclass;
        public static string global_language;

        /// <summary>
        /// The pages pass this value straight to NpgsqlConnection, so it must hold a full
        /// connection string. Being static, it is shared by every request and session of the
        /// application.
        /// </summary>
        public static string global_DBServerIPAddress;
        public static int global_InvalidOrganizationName = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Global()
        {
            InitializeComponent();
        }	
		
        protected void Application_Start(Object sender, EventArgs e)
        {
            // Built as dbClass.LoadDBServerIPAddressFromTextFile builds it: the DB host is the first line of the
            // DBFilePath file (a relative path is taken from the site folder).
            System.IO.StreamReader objReader = System.IO.File.OpenText(System.IO.Path.Combine(HttpRuntime.AppDomainAppPath, System.Configuration.ConfigurationManager.AppSettings["DBFilePath"]));
            global_DBServerIPAddress = System.Configuration.ConfigurationManager.AppSettings["PostgreDNS1"] + objReader.ReadLine() + System.Configuration.ConfigurationManager.AppSettings["PostgreDNS2"];
            objReader.Close();
        }
 
        protected void Application_End(Object sender, EventArgs e)
        {

        }
			
        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
