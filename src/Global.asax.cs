/*
 * Handles ASP.NET application and session lifecycle events by appending a timestamped line for
 * each one to a single text log through DopiszDoRejestruZdarzeń. On start it also registers a
 * script resource mapping for jQuery, which is skipped under Mono. The session handlers pass the
 * client address through session state so that the end of a session can be logged with it.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace KsięgaGości
{
    public class Global : System.Web.HttpApplication
    {
        private const string nazwaPlikuTxt = "C:\\Prywatne\\RejestrZdarzeń.txt"; // nazwa pliku z rejestrem zdarzeń 

        protected void Application_Start(object sender, EventArgs e)
        {
            DopiszDoRejestruZdarzeń("Aplikacja została uruchomiona"); // odnotowuj uruchomienie aplikacji
            if (Type.GetType("Mono.Runtime") == null) ZarejestrujSkrypty(); // Mono nie ma ScriptResourceMapping
        }

        private static void ZarejestrujSkrypty()
        {
            // Registering the name "jquery" lets ScriptManager resolve it to the local file, or to
            // the CDN copy when CDN use is enabled; the debug and release paths are the same file.
            System.Web.UI.ScriptManager.ScriptResourceMapping.AddDefinition("jquery", new System.Web.UI.ScriptResourceDefinition
            {
                Path = "~/Scripts/jquery-2.0.3.min.js",
                DebugPath = "~/Scripts/jquery-2.0.3.min.js",
                CdnPath = "http://ajax.microsoft.com/ajax/jQuery/jquery-2.0.3.min.js",
                CdnDebugPath = "http://ajax.microsoft.com/ajax/jQuery/jquery-2.0.3.min.js",
            });
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            DopiszDoRejestruZdarzeń("Start sesji, użytkownik: " + Request.UserHostAddress); // odnotowuj start sesji
            Session["AdresIP"] = Request.UserHostAddress; // zapamiętaj adres dla Session_End, gdzie nie ma żądania
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        { }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        { }

        protected void Application_Error(object sender, EventArgs e)
        {
            DopiszDoRejestruZdarzeń("Błąd w sesji " + Request.UserHostAddress); // odnotowuj błąd
        }

        protected void Session_End(object sender, EventArgs e)
        {
            // ASP.NET raises Session_End only for the InProc session mode, so other modes log no
            // end entry.
            DopiszDoRejestruZdarzeń("Koniec sesji, użytkownik: " + Session["AdresIP"]); // odnotowuj koniec sesji
        }

        protected void Application_End(object sender, EventArgs e)
        {
            DopiszDoRejestruZdarzeń("Zamknięcie aplikacji"); // odnotowuj zamknięcie aplikacji
        }

        // Metoda służąca do dopisania wpisu do rejestru zdarzeń (plik tekstowy)
        public static bool DopiszDoRejestruZdarzeń(String wpis)
        {
            // Any failure, such as a missing directory or a file locked by a concurrent request,
            // is swallowed and returns false, so logging never disrupts a lifecycle event; the
            // callers here ignore the result.
            try
            {
                // Append mode creates the file if it is absent, and disposing the writer after
                // each entry releases the file for the next call.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(nazwaPlikuTxt, true))
                {
                    sw.WriteLine(DateTime.Now.ToString() + ": " + wpis);
                }
                return true; // wpis dodany prawidłowo
            }
            catch
            {
                return false; // wystąpił błąd
            }
        }
    }
}
