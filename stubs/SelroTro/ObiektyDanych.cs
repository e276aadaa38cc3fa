// Stand-in for the ERP host (SelroTro): the host's data objects, read from the ERP database.
using System.Collections.Generic;
using System.Linq;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
    public class CLKontrahent
    {
        public int Kontr_id;
        public int Filia_id;
        public bool[] Wyliczanie_ujemnego_rabatu;
        public int Nr_waluty;
        public string Skrot;
        public string Nazwa;

        /// <summary>The contractor with that id, or null.</summary>
        public static CLKontrahent ZaladujKontrahenta(int kontrId)
        {
            var row = CLOgolne.Zapytanie("SELECT * FROM kontrahenci WHERE kontr_id = @p0", kontrId).FirstOrDefault();
            return row == null ? null : new CLKontrahent
            {
                Kontr_id = row.Calkowita("kontr_id"), Filia_id = row.Calkowita("filia_id"), Nr_waluty = row.Calkowita("nr_waluty"),
                Wyliczanie_ujemnego_rabatu = new[] { row.Calkowita("wyliczanie_ujemnego_rabatu") == 1 },
                Skrot = row.Tekst("skrot"), Nazwa = row.Tekst("nazwa")
            };
        }
    }

    public static class StawkiVat
    {
        public static Dictionary<int, string> ZwrocOznaczeniaVat() =>
            CLOgolne.Zapytanie("SELECT nr, oznaczenie FROM stawki_vat ORDER BY nr").ToDictionary(r => r.Calkowita("nr"), r => r.Tekst("oznaczenie"));

        public static Dictionary<int, decimal> ZwrocWartoscVat() =>
            CLOgolne.Zapytanie("SELECT nr, wartosc FROM stawki_vat ORDER BY nr").ToDictionary(r => r.Calkowita("nr"), r => r.Liczba("wartosc"));
    }

    public class CLMagazynArtykulu
    {
        public int NrMagazynu;
        public decimal Ilosc;
        public decimal CenaZakupuFIFO;
    }

    public class CLArtykul
    {
        public int ArticleId;
        public string PrefixIndeks;
        public string Nazwa;
        public int Grupa_rabatowa;
        public decimal Cena_bazowa;
        public decimal Cena_zakupu_fifo;
        public decimal KursExportowy = 1;
        public int NrMagazynu;
        public Dictionary<int, CLMagazynArtykulu> Magazyny = new Dictionary<int, CLMagazynArtykulu>();

        /// <summary>The article with that index priced in the given currency, or null.</summary>
        public static CLArtykul ZwrocArtykul(string prefixIndeks, int kontrId, int nrWaluty, bool zeStanami, int filia)
        {
            var artykul = ZwrocArtykulDlaMarzy(prefixIndeks, filia);
            if (artykul == null)
                return null;
            var stany = zeStanami ? CLOgolne.Zapytanie("SELECT mag_id, ilosc FROM stany WHERE art_id = @p0", artykul.ArticleId) : new List<Dictionary<string, object>>();
            foreach (var mag in CLOgolne.Zapytanie("SELECT mag_id FROM magazyny ORDER BY mag_id"))
            {
                var nr = mag.Calkowita("mag_id");
                artykul.Magazyny[nr] = new CLMagazynArtykulu
                {
                    NrMagazynu = nr, CenaZakupuFIFO = artykul.Cena_zakupu_fifo,
                    Ilosc = stany.Where(s => s.Calkowita("mag_id") == nr).Select(s => s.Liczba("ilosc")).FirstOrDefault()
                };
            }
            artykul.NrMagazynu = artykul.Magazyny.Keys.FirstOrDefault();
            return artykul;
        }

        /// <summary>The article's price data for the margin checks, or null.</summary>
        public static CLArtykul ZwrocArtykulDlaMarzy(string prefixIndeks, int filia)
        {
            var row = CLOgolne.Zapytanie("SELECT * FROM artykuly WHERE prefix_indeks = @p0", prefixIndeks).FirstOrDefault();
            return row == null ? null : new CLArtykul
            {
                ArticleId = row.Calkowita("art_id"), PrefixIndeks = row.Tekst("prefix_indeks"), Nazwa = row.Tekst("nazwa"),
                Grupa_rabatowa = row.Calkowita("grupa_rabatowa"), Cena_bazowa = row.Liczba("cena_bazowa"), Cena_zakupu_fifo = row.Liczba("cena_zakupu_fifo")
            };
        }
    }

    public class CLSposobPlatnosci
    {
        public int NrSposobuPlatnosci { get; set; }
        public string Nazwa { get; set; }

        public static List<CLSposobPlatnosci> ZwrocListe() =>
            CLOgolne.Zapytanie("SELECT nr, nazwa FROM sposoby_platnosci ORDER BY nr")
                .Select(r => new CLSposobPlatnosci { NrSposobuPlatnosci = r.Calkowita("nr"), Nazwa = r.Tekst("nazwa") }).ToList();
    }

    public static class KontrahentMinMarza
    {
        /// <summary>The contractor's minimum margin in percent (0 when it has none).</summary>
        public static decimal ZwrocMarzeDlaKontrahenta(int kontrId, CLArtykul artykul, bool ksztaltowanieCenyRabat) =>
            ZwrocMarzeDlaKontrahenta(kontrId, ksztaltowanieCenyRabat, artykul.ArticleId, artykul.Grupa_rabatowa, artykul.Cena_bazowa);

        public static decimal ZwrocMarzeDlaKontrahenta(int kontrId, bool ksztaltowanieCenyRabat, int artId, int grupaRabatowa, decimal cenaBazowa)
        {
            var row = CLOgolne.Zapytanie("SELECT min_marza FROM kontrahenci WHERE kontr_id = @p0", kontrId).FirstOrDefault();
            return row == null ? 0 : row.Liczba("min_marza");
        }
    }
}
