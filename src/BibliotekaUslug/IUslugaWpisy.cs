using System.ServiceModel;

namespace KsięgaGości.BibliotekaUslug
{
    // kontrakt usługi obsługującej wpisy do księgi gości
    [ServiceContract]
    public interface IUslugaWpisy
    {
        [OperationContract]
        int PobierzLiczbęWpisów(); // zwraca liczbę wpisów

        [OperationContract]
        void DodajWpis(Wpis nowyWpis); // dopisuje nowy wpis

        [OperationContract]
        Wpis[] PobierzWszystkieWpisy(); // zwraca wszystkie wpisy, od najstarszego
    }
}
