/*
 * A DataSet whose constructor creates every table by name, with text columns only.
 * DataColumnCollection.Add(string) makes each column of type string, so all values are stored as
 * strings. Tables listed with no names, such as magazyn, start with no columns.
 */
using System.Data;

namespace Szkoła
{
    /// <summary>
    /// The data set that Wydruki fills and hands to its reports: one table for each report data
    /// source, with its columns in the order in which ladowanie adds the values.
    /// </summary>
    public class baza : DataSet
    {
        public baza()
        {
            tabela("firma", "nazwa", "adres", "miasto", "kod", "nip", "bank", "logo");
            tabela("klient", "nazwa", "adres", "miasto", "kod", "nip");
            tabela("pozycje", "nazwa", "ilosc", "cena", "jedn", "rabat", "vat", "stawka", "cenaB", "cenaN");
            tabela("razem", "ogolem", "ogolemVat", "slownie");
            tabela("kpkw", "rodzaj", "kto", "kwota", "data", "tytul", "numer", "slownie", "podpis");
            // These four tables get no columns here.
            tabela("magazyn");
            tabela("raportinfo");
            tabela("raportpozycje");
            tabela("raportRazem");
            tabela("fv", "numer", "data", "termin", "sposob", "uwagi");
            tabela("PlanDane", "nauczyciel");
            tabela("PlanZajec", "dzien", "godziny", "kurs", "sala");
            tabela("zaleglosc", "imie", "nazwisko", "imieop", "nazwop", "uwagi", "kwota", "telefon");
            tabela("zestawienie", "rodzaj", "lp", "numer", "data", "kto", "kwota", "tytul");
            tabela("zestawRazem", "ilosc", "suma");
            tabela("zmianykursow", "uczen", "gdzieJ", "lektorJ", "data", "gdzieB", "lektorB", "powod");
            tabela("oceny", "uczen", "kurs", "zaco", "ocena", "data");
            tabela("obecnosc", "uczen", "dataod", "datado");
            tabela("obecnoscdni", "data", "text");
            tabela("harmonogram", "kto", "termin", "kwota");
            tabela("roczniki", "rok", "ilosc");
            tabela("wydanie", "wystawia", "dane1", "dane2", "data", "numer", "rodzaj");
            // The table name is spelled wdyaniepoz, and the property below and any report data
            // source must use exactly that name.
            tabela("wdyaniepoz", "lp", "nazwa", "ilosc", "brutto");
        }

        /// <summary>
        /// Only this table has its own property. Every other table is reached as Tables["name"].
        /// </summary>
        public DataTable wdyaniepoz
        {
            get { return Tables["wdyaniepoz"]; }
        }

        private void tabela(string nazwa, params string[] kolumny)
        {
            // Tables.Add throws DuplicateNameException if the same name is added twice, so each
            // name in the constructor must appear only once.
            DataTable tabela = Tables.Add(nazwa);
            foreach (string kolumna in kolumny)
            {
                tabela.Columns.Add(kolumna);
            }
        }
    }
}
