/*
 * Wraps the current request's ASP.NET session state in static helpers that do nothing, or return
 * null, when there is no current HttpContext or no session. Each public member checks
 * HasAspNetSession before using the private Session property, which does no null check of its own.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

namespace Moons.Common35
{
    public static class AppSession
    {
        /// <summary>
        /// With no current HttpContext this throws a NullReferenceException, so callers must check
        /// HasAspNetSession first.
        /// </summary>
        private static HttpSessionState Session { get { return HttpContext.Current.Session; } }

        public static bool HasAspNetSession
        {
            get
            {
                var httpContext = HttpContext.Current;
                return httpContext != null && httpContext.Session != null;
            }
        }

        public static void InitSession()
        {
            if (!HasAspNetSession) return;

            Session.Clear();
        }

        public static void SetData(string key, object data)
        {
            if (!HasAspNetSession) return;

            Session[key] = data;
        }

        public static T GetData<T>(string key) where T : class
        {
            if (!HasAspNetSession) return null;

            // The as cast yields null both for a missing key and for a value of another type, so
            // callers can't tell the two apart.
            return Session[key] as T;
        }

        /// <summary>
        /// Sessionからデータを取得します。存在しない場合は指定された型のインスタンスを作成します。
        /// </summary>
        public static T GetOrCreateData<T>(string key) where T : class, new()
        {
            var data = GetData<T>(key);

            // Without a session, SetData stores nothing, so each call returns a new unsaved
            // instance.
            if (data == null)
            {
                data = new T();
                SetData(key, data);
            }

            return data;
        }

        public static object GetData(string key)
        {
            if (!HasAspNetSession) return null;

            return Session[key];
        }

        public static void RemoveAll()
        {
            if (!HasAspNetSession) return;

            Session.RemoveAll();
        }

        public static void Abandon()
        {
            if (!HasAspNetSession) return;

            // A session created during this request is left as it is.
            if (Session.IsNewSession) return;

            // Abandon takes effect only after the request ends, so clearing the items first makes
            // later reads in this request find nothing.
            RemoveAll();
            Session.Abandon();
        }

        public static void Remove(string key)
        {
            if (!HasAspNetSession) return;

            Session.Remove(key);
        }
    }
}
