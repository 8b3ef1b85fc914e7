using System;
using KsięgaGości.UslugaWpisy;

namespace KsięgaGości
{
    public class WebForm1 : System.Web.UI.Page
    {
        // stała definiujące nazwę ciasteczka służącego do zapamiętywania nazwy użytkownika
        private const string idNazwaUżytkownika = "nazwaUżytkownika";

        // kontrolki formularza
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.TextBox TextBox2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label Label1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, so each one calls the service.
            this.wyświetlWpisy();
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Posted form values are loaded after Init, so on a postback whatever the visitor
            // typed replaces this cookie value; it only fills an initially empty box.
            if (TextBox1.Text == "")
            {
                String nazwaUżytkownika = this.przypomnijNazwęUżytkownika();
                if (nazwaUżytkownika != null) TextBox1.Text = nazwaUżytkownika;
            }
        }

        // metoda wpisująca wszystkie wpisy z księgi gości do pola formularza
        private void wyświetlWpisy()
        {
            Wpis[] wpisy; // tablica wpisów do księgi gości
            using (UslugaWpisyClient u = new UslugaWpisyClient())
            {
                wpisy = u.PobierzWszystkieWpisy(); // pobierz wszystkie wpisy z księgi gości
            }
            // wyświetl wszystkie wpisu
            Label1.Text = "Wpisy:<P>";
            Label1.ForeColor = System.Drawing.Color.Empty; // kolor domyślny: czerwony po błędzie zostaje w stanie widoku
            // Walks backwards so the last element returned by the service is shown first; an empty
            // array leaves only the header.
            for (int i = wpisy.Length - 1; i >= 0; i--)
            {
                // Colour follows the array index, not the display position: i=0 blue, i=1 navy,
                // i=2 blue.
                Label1.Text += "<FONT COLOR=\"" + (i % 2 == 0 ? "blue" : "navy") + "\">";
                Label1.Text += "<B>" + System.Web.HttpUtility.HtmlEncode(wpisy[i].NazwaUżytkownika) + "</B><BR>";
                Label1.Text += "</FONT>";
                // Encoding comes before Replace, so markup typed by a visitor is escaped while the
                // inserted BR tags still break lines.
                Label1.Text += System.Web.HttpUtility.HtmlEncode(wpisy[i].Treść).Replace("\n", "<BR>") + "<BR>";
                Label1.Text += "<BR>Dodano " + System.Web.HttpUtility.HtmlEncode(wpisy[i].Data.ToString())
                    + " z komputera <I>" + System.Web.HttpUtility.HtmlEncode(wpisy[i].AdresIP) + "</I>";
                Label1.Text += "<P><HR WIDTH=\"10%\" ALIGN=\"left\"><P>";
            }
        }

        // kod zdarzenia Button1.Click 
        protected void Button1_Click(object sender, EventArgs e)
        {
            String nazwaUżytkownika = TextBox1.Text; // pobierz nazwę użytkownika
            String treśćWpisu = TextBox2.Text; // pobierz treść wpisu
            if (nazwaUżytkownika == "") // jeżeli brak nazwy użytkownika
            {
                // This message replaces the whole entry list that Page_Load already wrote into
                // Label1.
                Label1.Text = "Błąd: brak nazwy użytkownika"; // ustaw komunikat błędu
                Label1.ForeColor = System.Drawing.Color.Red; // ustaw kolor czerwony
            }
            else if (treśćWpisu == "") // jeżeli brak treści wpisu
            {
                Label1.Text = "Błąd: brak treści wpisu"; // ustaw komunikat błędu
                Label1.ForeColor = System.Drawing.Color.Red; // ustaw kolor czerwony
            }
            else if (IsValid) // jeżeli pola przeszły walidatory (bez skryptów sprawdza je tylko serwer)
            {
                // The cookie is set only when both fields are non-empty and valid.
                this.zapamiętajNazwęUżytkownika(nazwaUżytkownika); // zapamiętaj nazwę użytkownika
                // utwórz nowy wpis i ustaw jego pola              
                Wpis wpis = new Wpis
                {
                    NazwaUżytkownika = nazwaUżytkownika,
                    Treść = treśćWpisu,
                    Data = DateTime.Now,
                    AdresIP = Request.UserHostAddress
                };
                using (UslugaWpisyClient u = new UslugaWpisyClient())
                {
                    u.DodajWpis(wpis); // dopisz wpis do księgi gości
                }
                // Page_Load ran before this handler, so the list is rebuilt here to include the
                // new entry.
                this.wyświetlWpisy(); // ponownie wyświetl wszystkie wpisy
            }
        }

        // metoda zapamiętująca w ciasteczku podaną nazwę użytkownika
        private void zapamiętajNazwęUżytkownika(String nazwaUżytkownika)
        {
            // utwórz ciasteczko zapamiętujące ostatnio wpisaną nazwę użytkownika
            System.Web.HttpCookie c = new System.Web.HttpCookie(idNazwaUżytkownika, nazwaUżytkownika);
            // ustaw czas przechowywania ciasteczka
            c.Expires = DateTime.Now.AddDays(3);
            // dopisz ciasteczko do wypływających danych HTTP
            Response.Cookies.Add(c);
        }

        // metoda odczytująca zapamiętaną w ciasteczku nazwę użytkownika
        // zwraca nazwę użytkownika lub null w przypadku braku takiego ciasteczka
        private String przypomnijNazwęUżytkownika()
        {
            // Returns null when the browser sent no such cookie.
            if (Request.Cookies[idNazwaUżytkownika] != null)
                return Request.Cookies[idNazwaUżytkownika].Value;
            else
                return null;
        }
    }
}
