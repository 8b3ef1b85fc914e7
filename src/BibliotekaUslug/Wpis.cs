using System;
using System.Runtime.Serialization;

namespace KsięgaGości.BibliotekaUslug
{
    // pojedynczy wpis do księgi gości
    [DataContract]
    public struct Wpis
    {
        [DataMember]
        public string NazwaUżytkownika { get; set; } // nazwa użytkownika

        [DataMember]
        public string Treść { get; set; } // treść wpisu

        [DataMember]
        public DateTime Data { get; set; } // data dodania wpisu

        [DataMember]
        public string AdresIP { get; set; } // adres komputera, z którego dodano wpis
    }
}
