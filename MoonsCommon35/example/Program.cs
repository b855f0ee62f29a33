/*
 * Runs AppSession once with no current HttpContext, then hand-builds a request context, attaches
 * an in-process session container to it and makes it HttpContext.Current before storing, reading,
 * creating, removing and abandoning session data. Each step prints what AppSession reports beside
 * counts read straight from the container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.SessionState;
using Moons.Common35;

namespace AppSessionExample
{
    /// <summary>
    /// Plays the host's part: one in-process request with session state, then AppSession calls
    /// inside it and one outside any request.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            Console.WriteLine("outside a request: HasAspNetSession={0}, GetData={1}",
                AppSession.HasAspNetSession, AppSession.GetData("user") ?? "null");

            var context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            // Arguments in order are the session id, an empty item collection, static objects, a
            // 20-minute timeout, not a new session, cookie mode, in-process mode and not
            // read-only. The container is kept in a variable so later lines can check Count and
            // IsAbandoned on it directly.
            var session = new HttpSessionStateContainer("example", new SessionStateItemCollection(), new HttpStaticObjectsCollection(),
                20, false, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            SessionStateUtility.AddHttpSessionStateToContext(context, session);
            HttpContext.Current = context;

            AppSession.SetData("user", "technician");
            Console.WriteLine("in a request: HasAspNetSession={0}, GetData={1}", AppSession.HasAspNetSession, AppSession.GetData("user"));
            List<string> shows = AppSession.GetOrCreateData<List<string>>("shows");
            shows.Add("Evening");
            Console.WriteLine("GetOrCreateData kept in the session: {0}", AppSession.GetData<List<string>>("shows")[0]);
            AppSession.Remove("user");
            Console.WriteLine("after Remove: GetData={0}, items={1}", AppSession.GetData("user") ?? "null", session.Count);
            AppSession.Abandon();
            Console.WriteLine("after Abandon: items={0}, abandoned={1}", session.Count, session.IsAbandoned);
        }
    }
}
