/*
 * Copies a stream into a file at the given path, buffering its whole content in memory first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;

namespace WcfService1.Helper
{
    public class File_Upload_Helper
    {
    public static void SaveImage(Stream stream,string Create_img_path)
    {
        // Save the file
        byte[] bb = null;

        using (
            var ms = new System.IO.MemoryStream())
        {
            stream.CopyTo(ms);
            bb = ms.ToArray();
        }
        // FileMode.Create overwrites any existing file.
        using (var fs = new System.IO.FileStream(Create_img_path, System.IO.FileMode.Create))
        {
            fs.Write(bb, 0, bb.Length);
        }
        // The caller's stream is closed here.
        stream.Close();
    }



}
}
