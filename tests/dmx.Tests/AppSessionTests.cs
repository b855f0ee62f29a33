/*
 * Exercises AppSession against a real in-process ASP.NET session. Request builds an HttpContext
 * that carries a session container and makes it HttpContext.Current. Each test then calls
 * AppSession's static methods and checks the container directly. Every test clears
 * HttpContext.Current at its end, so no request carries into the next.
 */
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.SessionState;
using Moons.Common35;
using Xunit;

namespace dmx.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so two tests never set
    /// HttpContext.Current at the same moment.
    /// </summary>
    [Collection("Session")]
    public class AppSessionTests
    {
        /// <summary>
        /// Makes an in-process request with session state, as the host would.
        /// </summary>
        private static HttpSessionStateContainer Request(bool newSession)
        {
            var context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            // The timeout is 20, and the final false makes the session writable; newSession
            // decides how Abandon behaves in the last test.
            var session = new HttpSessionStateContainer("test", new SessionStateItemCollection(), new HttpStaticObjectsCollection(),
                20, newSession, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            SessionStateUtility.AddHttpSessionStateToContext(context, session);
            HttpContext.Current = context;
            return session;
        }

        [Fact]
        public void StoresReadsAndRemovesDataOnlyInARequest()
        {
            // With no current request, SetData is dropped without an error, and reads give null.
            HttpContext.Current = null;
            AppSession.SetData("key", "value");
            Assert.False(AppSession.HasAspNetSession);
            Assert.Null(AppSession.GetData("key"));

            HttpSessionStateContainer session = Request(false);
            AppSession.SetData("key", "value");
            AppSession.SetData("other", "value");
            Assert.Equal("value", AppSession.GetData<string>("key"));
            AppSession.Remove("key");
            Assert.Null(AppSession.GetData("key"));
            // InitSession empties the whole session, including "other", which Remove never
            // touched.
            AppSession.InitSession();
            Assert.Equal(0, session.Count);
            HttpContext.Current = null;
        }

        [Fact]
        public void GetDataOfAnotherTypeIsNullAndCreatedDataIsKept()
        {
            Request(false);
            AppSession.SetData("number", "7");
            // A value stored as a string comes back as null when read as List<int>, not as an
            // exception.
            Assert.Null(AppSession.GetData<List<int>>("number"));

            List<int> created = AppSession.GetOrCreateData<List<int>>("list");
            created.Add(3);
            // GetOrCreateData stores the new list under its key, so a later call and a plain
            // GetData both return that same instance holding the added 3.
            Assert.Same(created, AppSession.GetOrCreateData<List<int>>("list"));
            Assert.Same(created, AppSession.GetData("list"));
            HttpContext.Current = null;
        }

        [Fact]
        public void AbandonLeavesANewSessionAndEndsAnOlderOne()
        {
            HttpSessionStateContainer fresh = Request(true);
            AppSession.SetData("key", "value");
            AppSession.Abandon();
            // On a session marked new, Abandon leaves it open with its one entry; on an older
            // session it abandons the session and clears it.
            Assert.False(fresh.IsAbandoned);
            Assert.Equal(1, fresh.Count);

            HttpSessionStateContainer older = Request(false);
            AppSession.SetData("key", "value");
            AppSession.Abandon();
            Assert.True(older.IsAbandoned);
            Assert.Equal(0, older.Count);
            HttpContext.Current = null;
        }
    }
}
