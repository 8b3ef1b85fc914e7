/*
 * End-to-end tests for a guestbook site running at localhost:8080, reached through its entry
 * service client and through raw HTTP requests to its page. Witryna builds service clients and
 * counts entries, Strona plays a browser that keeps cookies and posts back the page's hidden
 * fields, and the test classes check the event log file, the service's order and count, and the
 * page's rendering and validation. Tests that count entries compare a count taken before and
 * after, so they depend on parallel runs being disabled.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using KsięgaGości.UslugaWpisy;
using Xunit;

// testy działają na jednej, uruchomionej witrynie i liczą jej wpisy, więc nie mogą biec równolegle
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KsięgaGości.Testy
{
    // dostęp do witryny uruchomionej przez test.sh
    static class Witryna
    {
        public const string Adres = "http://localhost:8080/";

        public static UslugaWpisyClient Klient()
        {
            return new UslugaWpisyClient(new BasicHttpBinding(), new EndpointAddress(Adres + "UslugaWpisy.svc"));
        }

        // PobierzLiczbęWpisów nie przechodzi przez WCF Mono (akcja SOAP z polskimi literami), więc liczy się tak
        public static int LiczbaWpisów()
        {
            // The count is the length of the full entry array, so each call downloads every entry.
            using (UslugaWpisyClient u = Klient()) return u.PobierzWszystkieWpisy().Length;
        }
    }

    // przeglądarka: jedna sesja z ciasteczkami, odsyłająca ukryte pola strony; mówi HTTP wprost przez gniazdo,
    // bo klienci HTTP Mono nie wysyłają nagłówka z ciasteczkiem nazwaUżytkownika (polskie litery w nazwie)
    class Strona
    {
        /// <summary>
        /// ciasteczka keeps every cookie received in this session; html holds the last raw
        /// response, headers included, and stays null until the first request.
        /// </summary>
        private string ciasteczka = "", html;

        private string Żądanie(string metoda, string formularz)
        {
            using (var tcp = new TcpClient("localhost", 8080))
            {
                // HTTP/1.0 makes the server close the connection after replying, which is what
                // lets ReadToEnd below return; Content-Length counts characters, which equals
                // bytes only while the form is ASCII, as the escaping in Wyślij keeps its values.
                byte[] żądanie = Encoding.UTF8.GetBytes(metoda + " /WebForm1.aspx HTTP/1.0\r\nHost: localhost:8080\r\nCookie: " + ciasteczka
                    + "\r\nContent-Type: application/x-www-form-urlencoded\r\nContent-Length: " + formularz.Length + "\r\n\r\n" + formularz);
                tcp.GetStream().Write(żądanie, 0, żądanie.Length);
                html = new StreamReader(tcp.GetStream(), Encoding.UTF8).ReadToEnd();
            }
            Assert.StartsWith("HTTP/1.1 200", html);
            // Each Set-Cookie name=value pair is appended as sent, so later requests carry every
            // cookie seen so far.
            foreach (Match m in Regex.Matches(html, "Set-Cookie: ([^;\r]*)")) ciasteczka += m.Groups[1].Value + "; ";
            return html;
        }

        public string Otwórz()
        {
            return Żądanie("GET", "");
        }

        public string Wyślij(string nazwaUżytkownika, string treśćWpisu)
        {
            // Must follow Otwórz or an earlier Wyślij, since it reads the hidden fields from the
            // last response; the pattern expects the attributes in the order type, name, id,
            // value, and HtmlDecode turns the encoded values back into what the server rendered.
            var pola = Regex.Matches(html, "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            pola["TextBox1"] = nazwaUżytkownika;
            pola["TextBox2"] = treśćWpisu;
            pola["Button1"] = "Dodaj wpis";
            // Each value is percent-escaped, so a name such as Zażółć Jaźń goes out as ASCII.
            return Żądanie("POST", string.Join("&", pola.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value))));
        }
    }

    public class TestyRejestruZdarzeń
    {
        // plik rejestru powstaje w katalogu, z którego run.sh uruchomił serwer (katalog główny projektu)
        private static readonly string plik = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "C:\\Prywatne\\RejestrZdarzeń.txt");

        private static int Policz(string koniec)
        {
            return File.ReadAllLines(plik).Count(l => l.EndsWith(koniec));
        }

        [Fact]
        public void RejestrOdnotowujeUruchomienieIStartSesji()
        {
            // Taken before opening the page, so the assertion below proves exactly one new session
            // line for a fresh cookieless visit.
            int sesje = Policz("Start sesji, użytkownik: 127.0.0.1");
            new Strona().Otwórz();
            Assert.True(Policz("Aplikacja została uruchomiona") > 0);
            Assert.Equal(sesje + 1, Policz("Start sesji, użytkownik: 127.0.0.1"));
        }
    }

    public class TestyUslugiWpisów
    {
        [Fact]
        public void DodaneWpisyWracająNaKońcuWKolejności()
        {
            var pierwszy = new Wpis { NazwaUżytkownika = "Anna", Treść = "pierwszy", Data = new DateTime(2026, 1, 2, 3, 4, 5), AdresIP = "127.0.0.1" };
            var drugi = new Wpis { NazwaUżytkownika = "Łukasz", Treść = "drugi\nwpis", Data = new DateTime(2026, 6, 7, 8, 9, 10), AdresIP = "::1" };
            int przed = Witryna.LiczbaWpisów();
            using (UslugaWpisyClient u = Witryna.Klient())
            {
                u.DodajWpis(pierwszy);
                u.DodajWpis(drugi);
                Wpis[] wpisy = u.PobierzWszystkieWpisy();
                Assert.Equal(przed + 2, wpisy.Length);
                // Skip(przed) compares only the two newest entries, field by field as tuples,
                // confirming they were appended in call order.
                Assert.Equal(new[] { pierwszy, drugi }.Select(w => (w.NazwaUżytkownika, w.Treść, w.Data, w.AdresIP)),
                    wpisy.Skip(przed).Select(w => (w.NazwaUżytkownika, w.Treść, w.Data, w.AdresIP)));
            }
        }

        [Fact]
        public void LiczbaWpisówRośnieODodaneWpisy()
        {
            // This instance lives in the test process and uses that process's own static list, not
            // the server's entries.
            var usługa = new BibliotekaUslug.UslugaWpisy(); // w procesie testu: WCF Mono nie przenosi tej akcji
            int przed = usługa.PobierzLiczbęWpisów();
            usługa.DodajWpis(new BibliotekaUslug.Wpis());
            usługa.DodajWpis(new BibliotekaUslug.Wpis());
            Assert.Equal(przed + 2, usługa.PobierzLiczbęWpisów());
            Assert.Equal(usługa.PobierzWszystkieWpisy().Length, usługa.PobierzLiczbęWpisów());
        }
    }

    public class TestyStrony
    {
        [Fact]
        public void DodaneWpisyWidaćOdNajnowszegoANazwaWracaZCiasteczka()
        {
            var strona = new Strona();
            strona.Otwórz();
            strona.Wyślij("Zażółć Jaźń", "wpis pierwszy");
            string html = strona.Wyślij("Zażółć Jaźń", "1 < 2 & 3\nlinia druga");
            int nowszy = html.IndexOf("1 &lt; 2 &amp; 3<BR>linia druga<BR>");
            // The range check passes only if the newer entry was found (index 0 or more) and
            // stands before the older one; it also shows the text was HTML-encoded and its newline
            // became BR.
            Assert.InRange(nowszy, 0, html.IndexOf("wpis pierwszy<BR>"));
            // A fresh GET in the same session must refill TextBox1 with the name, which can come
            // only from the cookie.
            Assert.Contains("value=\"Zażółć Jaźń\" name=\"TextBox1\"", strona.Otwórz());
        }

        [Theory]
        [InlineData("", "treść", "Błąd: brak nazwy użytkownika")]
        [InlineData("Jan", "", "Błąd: brak treści wpisu")]
        public void PustePoleDajeBłądINieDodajeWpisu(string nazwaUżytkownika, string treśćWpisu, string błąd)
        {
            int przed = Witryna.LiczbaWpisów();
            var strona = new Strona();
            strona.Otwórz();
            Assert.Contains("<span id=\"Label1\" style=\"color:Red;\">" + błąd + "</span>", strona.Wyślij(nazwaUżytkownika, treśćWpisu));
            Assert.Equal(przed, Witryna.LiczbaWpisów());
            // A valid post after the error must switch Label1 back to the uncoloured entry list.
            Assert.Contains("<span id=\"Label1\">Wpisy:", strona.Wyślij("Jan", "po błędzie")); // lista już nie na czerwono
        }

        [Fact]
        public void NazwaNiezgodnaZWalidatoremNieDodajeWpisu() // przeglądarka bez skryptów
        {
            int przed = Witryna.LiczbaWpisów();
            var strona = new Strona();
            strona.Otwórz();
            // No script runs here, so the message proves the server itself rejects the name and
            // adds nothing.
            Assert.Contains("<li>Nazwa użytkownika może zawierać tylko litery, cyfry i spacje</li>", strona.Wyślij("Jan!", "treść"));
            Assert.Equal(przed, Witryna.LiczbaWpisów());
        }
    }
}
