using System;
using System.Data;
using WelroRio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The UC server stand-in's SOAP service (stubs/UCServer BasicService) in-process, called through
    /// the client's WebServiceHandler. Needs the PostgreSQL that `bash 001_jalreren/site.sh db-start` starts.
    /// </summary>
    public class UCServerTests
    {
        // The login's group step, the profile form and the member search: a user's groups, a member's
        // profile and the directory count from the site's tables, at the address the login hands ("host:port").
        [Fact]
        public void WebServiceHandler_ReadsGroupsProfileAndDirectoryFromTheSiteTables()
        {
            UCServer.BasicService.Start("http://127.0.0.1:5192/ucs/", WebSiteTests.Db);
            int a = (int)WebSiteTests.Sql("INSERT INTO userinf (user_id, first_name) VALUES ('test_a', 'test Alice') RETURNING user_key");
            int b = (int)WebSiteTests.Sql("INSERT INTO userinf (user_id, first_name, desktop_phone1) VALUES ('test_b', 'test Bob', '2002') RETURNING user_key");
            try
            {
                int g = (int)WebSiteTests.Sql("INSERT INTO presence_group (owner_key, group_name) VALUES (@p0, 'test Friends') RETURNING group_key", a);
                WebSiteTests.Sql("INSERT INTO private_memberlist (owner_key, member_key, group_key) VALUES (@p0, @p1, @p2)", a, b, g);

                var web = new WebServiceHandler(null);
                web.WebServiceIPAddr("127.0.0.1:5192");
                DataSet ds = null;
                Assert.True(web.GetGroupNameInfoFromUserKey(a.ToString(), ref ds));
                Assert.Equal(g, ds.Tables[0].Select("group_name='test Friends'")[0]["group_key"]);

                Assert.True(web.GetUserInfoFromKey(b.ToString(), ref ds));
                Assert.Equal("test Bob", ds.Tables[0].Rows[0]["first_name"]);
                Assert.Equal("2002", ds.Tables[0].Rows[0]["desktop_phone1"]);

                int total = 0;
                Assert.True(web.GetAllUserInfoCountFromSearchStr("test", ref total));
                Assert.Equal(2, total);
            }
            finally
            {
                WebSiteTests.Sql("DELETE FROM private_memberlist WHERE owner_key = @p0", a);
                WebSiteTests.Sql("DELETE FROM presence_group WHERE owner_key = @p0", a);
                WebSiteTests.Sql("DELETE FROM userinf WHERE user_key IN (@p0, @p1)", a, b);
            }
        }
    }
}
