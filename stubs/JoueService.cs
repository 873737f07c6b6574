// Stand-in for the JOUE web service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

/// <summary>
/// Publishes posted notices that day, and shows them.
/// </summary>
public static class JoueService
{
    /// <summary>
    /// Answers the requests to url one by one on a background thread.
    /// </summary>
    public static void Start(string url)
    {
        var notices = new Dictionary<string, string>();
        var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                var context = listener.GetContext();
                var request = context.Request;
                var path = request.Url.AbsolutePath;
                var body = new StreamReader(request.InputStream).ReadToEnd();
                var post = request.HttpMethod == "POST" && body != "";
                string answer;
                if (post && path.EndsWith("/viewer"))
                {
                    answer = $"<html lang=\"{request.QueryString["language"]}\"><pre>{WebUtility.HtmlEncode(body)}</pre></html>";
                }
                else if (post && path.Contains("/notices/") && request.QueryString["company"]?.Length > 0)
                {
                    answer = notices[path] = $"{DateTime.Today.Year}/S {DateTime.Today.DayOfYear:000}-{notices.Count + 1:000000}\n{DateTime.Today.ToString("s").Remove(10)}";
                }
                else if (request.HttpMethod != "GET" || !notices.TryGetValue(path, out answer))
                {
                    context.Response.StatusCode = 400;
                    answer = "Unknown notice, or no body or company.";
                }
                context.Response.Close(Encoding.UTF8.GetBytes(answer), false);
            }
        }) { IsBackground = true }.Start();
    }
}
