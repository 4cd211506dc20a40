// Stand-in for Microsoft.WindowsMobile.PocketOutlook (OutlookSession, its contact folder and
// Contact): the device's Outlook contacts.
// Here the contacts are read from the plain file contacts.csv beside the program (the folder the
// program was started from); with no such file there are no contacts.
// contacts.csv: UTF-8 text, comma-separated. The first line is a header naming, in any order, some
// of the properties: FirstName, LastName, Nickname, CompanyName, Department, Email1Address,
// BusinessTelephoneNumber, MobileTelephoneNumber, HomeTelephoneNumber. Each further line is one
// contact. A field holding a comma or a quote is put in double quotes, with a quote inside it
// written twice. A property whose column is missing or empty reads as "". Blank lines and unknown
// columns are ignored. For example:
//   FirstName,LastName,CompanyName,MobileTelephoneNumber,Email1Address
//   Mina,Park,"Seo, Kim & Co",010-1234-5678,mina@example.com
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession : IDisposable
    {
        private const string ContactsFileName = "contacts.csv";

        private ContactFolder contacts;

        public ContactFolder Contacts
        {
            get
            {
                if (contacts == null)
                    contacts = new ContactFolder(ReadContacts(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ContactsFileName)));
                return contacts;
            }
        }

        public void Dispose()
        {
            contacts = null;
        }

        private static ContactCollection ReadContacts(string path)
        {
            ContactCollection items = new ContactCollection();
            if (!File.Exists(path))
                return items;

            string[] header = null;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Trim().Length == 0)
                    continue;
                List<string> fields = SplitCsv(line);
                if (header == null)
                {
                    header = fields.ConvertAll(f => f.Trim()).ToArray();
                    continue;
                }
                Contact c = new Contact();
                for (int i = 0; i < header.Length && i < fields.Count; i++)
                    c.Set(header[i], fields[i]);
                items.Add(c);
            }
            return items;
        }

        private static List<string> SplitCsv(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (quoted)
                {
                    if (ch != '"')
                        field.Append(ch);
                    else if (i + 1 < line.Length && line[i + 1] == '"')
                        field.Append(line[++i]);
                    else
                        quoted = false;
                }
                else if (ch == '"')
                    quoted = true;
                else if (ch == ',')
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                }
                else
                    field.Append(ch);
            }
            fields.Add(field.ToString());
            return fields;
        }
    }

    public class ContactFolder
    {
        private readonly ContactCollection items;

        internal ContactFolder(ContactCollection items)
        {
            this.items = items;
        }

        public ContactCollection Items
        {
            get { return items; }
        }
    }

    public class ContactCollection : List<Contact>
    {
    }

    public class Contact
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal void Set(string property, string value)
        {
            values[property] = value;
        }

        private string Get(string property)
        {
            string value;
            return values.TryGetValue(property, out value) ? value : "";
        }

        public string FirstName { get { return Get("FirstName"); } }
        public string LastName { get { return Get("LastName"); } }
        public string Nickname { get { return Get("Nickname"); } }
        public string CompanyName { get { return Get("CompanyName"); } }
        public string Department { get { return Get("Department"); } }
        public string Email1Address { get { return Get("Email1Address"); } }
        public string BusinessTelephoneNumber { get { return Get("BusinessTelephoneNumber"); } }
        public string MobileTelephoneNumber { get { return Get("MobileTelephoneNumber"); } }
        public string HomeTelephoneNumber { get { return Get("HomeTelephoneNumber"); } }
    }
}
