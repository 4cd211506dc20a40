/*
 * Renders a collapsible navigation tree from an XML menu file chosen by the session language.
 * Page_Load picks and maps the file and writes the stylesheet and script references. Run loads the
 * XML and hands its root to ParseTree, which recurses through the nodes. It emits a folder block
 * for each element with children and a link for each leaf, but only for nodes whose type attribute
 * is "admin" or "all". All markup goes out through Write, in call order; BaseSettings supplies
 * style, icon and link defaults, and starting_type picks collapsed or expanded folders.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;   // needed for XML parsing

namespace NavTreeMenu
{
	/// <summary>
	///		XMLNavTreeMenu Control.
	/// </summary>
	/// <remarks>
	///		This class uses System.Xml
	/// </remarks>
	public class XMLNavTreeMenu : System.Web.UI.UserControl
	{
        protected System.Web.UI.WebControls.PlaceHolder myPlaceHolder;
        private jalreren.languageClass lclass = new jalreren.languageClass();

		/// <summary>
		///		The Base Settings for the Control.
		/// </summary>
		protected System.Collections.Hashtable BaseSettings = new System.Collections.Hashtable();

		/// <summary>
		/// Compared only with "Collapse" and "Expand". Any other value, null included, writes no
		/// folder icon and no display style for the folder div.
		/// </summary>
		private string _starting_type;
        /// <summary>
        /// Fills BaseSettings once per instance, and Page_Load later adds "XmlDocument".
        /// Hashtable.Add throws on a repeated key, so each key may be added only once per instance.
        /// </summary>
        protected XMLNavTreeMenu()
		{
			//
			// Defaults
			//

			string lt = "";
			// Prefixed to each leaf url in DisplayDoc; the empty default leaves urls as written in
			// the XML.
			BaseSettings.Add("LinkType", lt);
			string tg = "master";
			// Becomes the target attribute of every leaf link.
			BaseSettings.Add("Target", tg);
			string clps = "True";
			BaseSettings.Add("Collapsed", clps);
			string stl = "font-family:Tahoma, Arial, Helvetica; font-size:9px;";
			BaseSettings.Add("Style", stl);
			string @in = "1em";
			BaseSettings.Add("Indent", @in);

			//
			// Directory arrows
			//
			
			string fnt = "Tahoma, Arial, Helvetica";
			BaseSettings.Add("Font", fnt);
			
			string fs = "9px";
			BaseSettings.Add("FontSize", fs);

			// In DisplayFolder, OpenFolder (plus) is drawn on folders in Collapse mode and on
			// unlisted folders in Expand mode; CloseFolder (minus) is drawn on the listed folders
			// in Expand mode.
			string o = "images/Web_btn_plus.bmp";
			BaseSettings.Add("OpenFolder", o);

			string cls = "images/Web_btn_minus.bmp";
			BaseSettings.Add("CloseFolder", cls);

			//
			// Document arrows
			//

			string did = "images/text.bmp";
			BaseSettings.Add("DocIcon", did);

		}

        /// <summary>
        /// Returns 1 whenever Session["userclass"] holds an integer, and -1 when it is missing or
        /// cannot be parsed; the level itself is not compared here.
        /// </summary>
        private int CheckUserClass()
        {
            try
            {
                int userclass = int.Parse(Session["userclass"].ToString());
                return 1;
            }
            catch (Exception ex)
            {
                string errmsg = ex.Message + ", StackTrace : " + ex.StackTrace;
                return -1;
            }
        }

		protected void Page_Load(object sender, System.EventArgs e)
		{		
			// is the XML file going to be outside of this application ?
			string _xml;

            //check session
            if (CheckUserClass() == -1)
            {
                Response.Redirect("FormSessionClosedNoButton.aspx");
            }            

            //check language
            string language = (string)Session["language"];
            // Only an empty string falls back to the configured default. A missing session value
            // stays null and, like any unlisted code, takes the final else branch.
            if (language == "") language = System.Configuration.ConfigurationManager.AppSettings["Language"];

            // "en" and unlisted codes use the XmlFile key; "local", "dn" and "it" each use their
            // own appSettings key.
            if (language == "en")
            {
                _xml = System.Configuration.ConfigurationManager.AppSettings["XmlFile"];
            }
            else if (language == "local")
            {
                _xml = System.Configuration.ConfigurationManager.AppSettings["XmlFile_kr"];
            }
            else if (language == "dn")
            {
                _xml = System.Configuration.ConfigurationManager.AppSettings["XmlFile_dn"];
            }
            else if (language == "it")
            {
                _xml = System.Configuration.ConfigurationManager.AppSettings["XmlFile_it"];
            }
            else
            {
                _xml = System.Configuration.ConfigurationManager.AppSettings["XmlFile"];
            }

			// MapPath turns the configured virtual path into the physical file path that
			// XmlTextReader opens.
			_xml = System.Web.HttpContext.Current.Request.MapPath(_xml);
			BaseSettings.Add("XmlDocument", _xml);

			// script reference
			Write("<!-- XML Navigation Tree Menu -->\n");
			Write("<link rel='stylesheet' href='style/tree.css'>\n");
			Write("<script language=\"javascript\" src=\"script/tree.js\"></script>\n");
            // Everything Run writes, error text included, lands inside this table cell.
            Write("<table border='0' cellpadding='10' cellspacing='0' style='" + BaseSettings["Style"] + "'><tr><td>\n");
			Run(BaseSettings["XmlDocument"].ToString());
			Write("</td></tr></table>\n");
			Write("<!-- XML Navigation Tree Menu -->\n");

            // The user id is escaped with JavaScriptStringEncode before it goes into a quoted
            // script string, and the "ddd" key keeps the block from being registered twice on one
            // page.
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "ddd", "<script type='text/javascript'> var uid = '" + HttpUtility.JavaScriptStringEncode(Convert.ToString(Session["userid"])) + "';</script>");
		}

		private void Run(string doc)
		{
			// Load XmlDocument
			XmlTextReader reader = null;

			try
			{
				reader = new XmlTextReader(doc);
				// With whitespace dropped, an element that holds only whitespace has no child
				// nodes, so ParseTree treats it as a leaf.
				reader.WhitespaceHandling = WhitespaceHandling.None;
				// A null resolver stops the reader from fetching external DTDs or entities.
				reader.XmlResolver = null;

				// XML Document Loader
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(reader);

				// Parse Nodes
				ParseTree(xmlDoc.DocumentElement);
			}
			catch(Exception ex)
			{
				// Any load or parse failure is printed in red where the tree would be, including a
				// missing session userclass thrown from ParseTree. Markup written before the
				// failure stays in place.
				Write("\n");
				Write("<br>");
				Write("<font color='red'>");
				Write(ex.Message);
				Write("</font>");
				Write("<br>");
				Write("\n");

			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
		}

		/// <summary>
		/// The icon link and the text link both call Toggle with the folder text, and the div
		/// opened at the end uses that text as its id. Folder texts must therefore be unique for
		/// each link to toggle its own div. nodename carries the child-node count shown in the
		/// tooltip. The div is left open; ParseTree writes the matching closing tag after the
		/// children.
		/// </summary>
		private void DisplayFolder( string foldertext, string nodename )
		{
            Write("<table border=0 cellpadding='1' cellspacing='1' style='" + BaseSettings["Style"] + "'>");
            Write("<tr>");
            Write("<td width='16'>");
            Write("<a id=\"x" + foldertext + "\" href=\"javascript:Toggle('" + (foldertext) + "')\"");
            Write(" title=\"" + foldertext + " : " + nodename + " entrie(s) found\">");
            if (_starting_type == "Collapse")
            {
                Write("<img src='" + BaseSettings["OpenFolder"] + "' width='7' height='7' hspace='0' vspace='0' border='0'>");			
            }
            else if (_starting_type == "Expand")
            {
				// In Expand mode, only the five listed localized folder names get the CloseFolder
				// image.
				if (   foldertext == lclass.displayLanguageXML("tree.Administration", (string)Session["language"])
						|| foldertext == lclass.displayLanguageXML("tree.Directory", (string)Session["language"])
						|| foldertext == lclass.displayLanguageXML("tree.Configuration", (string)Session["language"])
						|| foldertext == lclass.displayLanguageXML("tree.ScheduleAdmin", (string)Session["language"])
						|| foldertext == lclass.displayLanguageXML("tree.OptionSetting", (string)Session["language"])
				)
				{
                    Write("<img src='" + BaseSettings["CloseFolder"] + "' width='7' height='7' hspace='0' vspace='0' border='0'>");					
				}
                else
                {
                    Write("<img src='" + BaseSettings["OpenFolder"] + "' width='7' height='7' hspace='0' vspace='0' border='0'>");
                }
            }
			
            Write("</a>");
            Write("</td>");

            Write("<td>");
            Write("<a id=\"x" + foldertext + "\" href=\"javascript:Toggle('" + (foldertext) + "')\"");
            Write(" title=\"" + foldertext + " : " + nodename + " entrie(s) found\">");
            Write("<b>" + foldertext + "</b>");
            Write("</a>");
            Write("</td>");
			
            Write("</table>");
            Write("\n");

            Write("<div id='" + foldertext + "' style='");
            if (_starting_type == "Collapse")
            {
                Write("display: none; ");				
            }
            else if (_starting_type == "Expand")
            {
                // In Expand mode, only the localized Report and Status folders start hidden; all
                // others start shown.
                if (foldertext == lclass.displayLanguageXML("tree.Report", (string)Session["language"])
                        || foldertext == lclass.displayLanguageXML("tree.Status", (string)Session["language"])
					)
                {
                    Write("display: none; ");
                }
                else
                {
                    Write("display: block; ");
                }
            }
			
            // An empty Indent writes no margin, so child entries line up with their folder.
            if (!BaseSettings["Indent"].ToString().Equals(""))
            {
                Write("margin-left: " + BaseSettings["Indent"] + "; ");
            }

            Write("position: relative; ");

            Write("'>");
            Write("\n");
		}

		/// <summary>
		/// The href is the LinkType prefix followed by the XML url. The entry whose text equals the
		/// localized download-client title is drawn in red.
		/// </summary>
		private void DisplayDoc( string doctext, string docurl )
		{
			Write("<table border=0 cellpadding='1' cellspacing='1' style='" + BaseSettings["Style"] + "'>");
			Write("<tr>");
			Write("<td width='16'>");
            Write("<img src='" + BaseSettings["DocIcon"] + "' width='7' height='7' hspace='0' vspace='0' border='0'>");
            Write("</td>");
			Write("<td>");									
			
			Write("<a href='" + BaseSettings["LinkType"].ToString() + docurl + "' title='" + doctext );
			if (doctext == lclass.displayLanguageXML("m17.DownloadClient.aspx.LabelMainTitle", (string)Session["language"]))
			{
				Write("' target='" + BaseSettings["Target"].ToString() + "'><font color=red>" + doctext + "</font>");
			}
			else
			{
				Write("' target='" + BaseSettings["Target"].ToString() + "'>" + doctext);
			}
		
			Write("</a>");
			Write("</td>");
			Write("</tr>");
			Write("</table>");

			Write("\n");
		}

		private void ParseTree(XmlNode node)
		{

			string docurl = "";
			string docvalue = "";
			string foldervalue = "";
			string foldertext = "";
			string doctext = "";

			string type = "";
			string t_userid = "";
			int t_userclass;

			t_userid = (string)Session["userid"];
			// Parsed on every recursive call, so a missing or non-integer session value throws
			// here and Run prints the error.
			t_userclass = int.Parse(Session["userclass"].ToString());

			if(node != null)
			{
				// more children ?
				if(node.HasChildNodes)
				{
					// get attributes for the folder
					if (XmlNodeType.Element == node.NodeType)
					{
						XmlNamedNodeMap props = node.Attributes;
						foreach(XmlNode prop in props)
						{
							// assign the folder settings to variables
							if (prop.Name == "text") { foldertext = prop.Value;}
							if (prop.Name == "url") { foldervalue = prop.Value;}
							if (prop.Name == "type") { type = prop.Value;}
						}
					}
					
					// display the folder text
					if(foldertext != "" && foldertext != string.Empty)
                    {
                            // The closing div below uses the same test, keeping opened and closed
                            // divs balanced. A parent that fails the test still has its children
                            // walked, so they appear at the parent's level. Example: an element
                            // with text A and type all, holding a leaf with text B, url b.aspx and
                            // type admin, yields A's folder table, its div, B's link and the
                            // closing div.
                            if (type == "admin" || type == "all")
                            {
                                DisplayFolder(foldertext.ToString(), node.ChildNodes.Count.ToString());
                            }
					}

					// go to the children
					node = node.FirstChild;
					while(node != null)
					{
						ParseTree(node);
						node = node.NextSibling;
					}

					// end tag for this folder
					if(foldertext != "" && foldertext != string.Empty && (type == "admin" || type == "all"))
                    {
                        Write("</div>\n");
					}
				}
				else
				{

					// Text and comment nodes have null Attributes and are skipped. A leaf element
					// is shown only with non-empty text and type "admin" or "all"; its url may be
					// empty.
					if(node.HasChildNodes == false)
					{
						// get attributes for the document
						if(node.Attributes != null)
						{
							XmlAttributeCollection docProps = node.Attributes;
							foreach(XmlAttribute docProp in docProps)
							{
								// assign the document settings to variables
								if (docProp.Name == "url") {docvalue = docProp.Value; }
								if (docProp.Name == "text") { doctext = docProp.Value; }
								if (docProp.Name == "type") { type = docProp.Value; }
							}
							
							if(doctext != "" && doctext != string.Empty)
                            {
                                if (type == "admin" || type == "all")
                                {
                                    DisplayDoc(doctext.ToString(), docvalue.ToString());
                                }
                            }
						}
					}

				}
			}	

		}

		/// <summary>
		/// Public so the hosting page or markup can set it before rendering; DisplayFolder compares
		/// it case-sensitively.
		/// </summary>
		public string starting_type
		{
			get{ return _starting_type;}
			set{ _starting_type = value; }
		}
		
		/// <summary>
		/// Each call adds a new Literal, so output keeps call order inside myPlaceHolder. The text
		/// is emitted as given, so callers pass ready HTML.
		/// </summary>
		private void Write(string text)
		{
			Literal l = new Literal();
			l.Text = text;
			myPlaceHolder.Controls.Add(l);
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
