using System.Collections.Generic;

namespace KsięgaGości.BibliotekaUslug
{
    // usługa przechowująca wpisy do księgi gości w pamięci
    public class UslugaWpisy : IUslugaWpisy
    {
        // lista wpisów w kolejności dodawania, wspólna dla wszystkich wywołań
        private static readonly List<Wpis> wpisy = new List<Wpis>();

        public int PobierzLiczbęWpisów()
        {
            lock (wpisy) return wpisy.Count;
        }

        public void DodajWpis(Wpis nowyWpis)
        {
            lock (wpisy) wpisy.Add(nowyWpis);
        }

        public Wpis[] PobierzWszystkieWpisy()
        {
            lock (wpisy) return wpisy.ToArray();
        }
    }
}
