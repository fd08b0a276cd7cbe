// Stand-in for the Google Books server, which can't be reached here: answers /books?q=...&as_pt=BOOKS|MAGAZINES
// with the entries of catalog.txt of that type whose title or author holds every word of q.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

class Books
{
	static void Main(string[] args)
	{
		string[] catalog = File.ReadAllLines(args[1], Encoding.UTF8);
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://*:" + args[0] + "/");
		listener.Start();
		for (;;)
		{
			HttpListenerContext context = listener.GetContext();
			string html;
			if (context.Request.Url.AbsolutePath != "/books")
			{
				context.Response.StatusCode = 404;
				html = "<p>404 Not Found</p>\n";
			}
			else
			{
				string q = context.Request.QueryString["q"] ?? "";
				string[] words = q.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				string found = "";
				if (words.Length > 0)
					foreach (string line in catalog)
					{
						string[] entry = line.Split('\t');
						if (entry[0] == context.Request.QueryString["as_pt"] && words.All(w => entry[1].Contains(w) || entry[2].Contains(w)))
							found += "<p>" + entry[1] + " / " + entry[2] + "</p>\n";
					}
				html = found != "" ? found : "<p>該当する資料は見つかりませんでした。</p>\n";
			}
			byte[] body = Encoding.UTF8.GetBytes("<html><body>\n" + html + "</body></html>\n");
			context.Response.ContentType = "text/html; charset=utf-8";
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}
}
