using System;
using System.Web;
using Ionic.Zlib;

namespace jalreren.Menu
{
    /// <summary>
    /// The user picture s2_userinf and s2_2.userinf show (ShowImage.ashx?id=picture_index): the
    /// client_picture row as s2_userinf stores it (the uploaded file, zlib, then hex) sent back as the file.
    /// </summary>
    public class ShowImage : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            int id;
            string hex = int.TryParse(context.Request.QueryString["id"], out id) ? new dbClass().GetPictureFromPictureIndex(id) : "NOT_EXIST";
            if (hex == "NOT_EXIST")
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            context.Response.ContentType = "image/jpeg";
            context.Response.BinaryWrite(ZlibStream.UncompressBuffer(data));
        }
    }
}
