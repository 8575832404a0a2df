// Stand-in for the sign-in and licence server behind worker/chkUser: it always refuses, answering "err_isAvail_n" (unpaid).
using System.Net;
using System.Text;
using System.Xml.Linq;

// the address the desktop client posts to: its api_server_domain_root setting
string root = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "desktop.config"))
    .Descendants("setting").First(s => (string)s.Attribute("name") == "api_server_domain_root").Element("value").Value;
string chkUser = new Uri(root).AbsolutePath + "worker/chkUser";

var listener = new HttpListener();
listener.Prefixes.Add(root);
listener.Start();
Console.WriteLine("API stand-in listening on " + root);
while (true)
{
    var ctx = listener.GetContext();
    bool known = ctx.Request.HttpMethod == "POST" && ctx.Request.Url.AbsolutePath == chkUser;
    string answer = known ? "\"err_isAvail_n\"" : "";
    Console.WriteLine($"{ctx.Request.HttpMethod} {ctx.Request.Url.AbsolutePath} -> {(known ? answer : "404")}");
    ctx.Response.StatusCode = known ? 200 : 404;
    ctx.Response.ContentType = "application/json";
    byte[] body = Encoding.UTF8.GetBytes(answer);
    ctx.Response.OutputStream.Write(body);
    ctx.Response.Close();
}
