// Stand-in for the ERP host's (SelroTro) print renderer: a small valid PDF naming the document and its lines.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using SelroTro.Ogolne;

namespace SelroTro.Wydruki
{
    public static class CLWydruk
    {
        /// <summary>The document printed to PDF, or null when there is no such document.</summary>
        public static byte[] DrukujDoPdf(int dokId)
        {
            var dok = CLOgolne.Zapytanie("SELECT numer, data, wartosc FROM dokumenty WHERE dok_id = @p0", dokId).FirstOrDefault();
            if (dok == null)
                return null;
            var linie = new List<string> { "Dokument " + dok.Tekst("numer") + " z dnia " + dok.Tekst("data") };
            linie.AddRange(CLOgolne.Zapytanie("SELECT nazwa, ilosc, cena_brutto FROM pozycje_dokumentow WHERE dok_id = @p0 ORDER BY poz_id", dokId)
                .Select(p => string.Format(CultureInfo.InvariantCulture, "{0} x {1:0.##} = {2:0.00}", p.Tekst("nazwa"), p.Liczba("ilosc"), p.Liczba("cena_brutto"))));
            linie.Add(string.Format(CultureInfo.InvariantCulture, "Razem: {0:0.00}", dok.Liczba("wartosc")));
            return Pdf(linie);
        }

        private static byte[] Pdf(List<string> linie)
        {
            var tresc = new StringBuilder("BT /F1 11 Tf 50 800 Td 14 TL\n");
            foreach (var linia in linie)
                tresc.Append("(").Append(linia.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
            tresc.Append("ET");
            var strumien = Encoding.GetEncoding(1252).GetBytes(tresc.ToString());
            var obiekty = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
                null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            using (var ms = new MemoryStream())
            {
                var offsets = new List<long>();
                void Pisz(string s) { var b = Encoding.ASCII.GetBytes(s); ms.Write(b, 0, b.Length); }
                Pisz("%PDF-1.4\n");
                for (var i = 0; i < obiekty.Length; i++)
                {
                    offsets.Add(ms.Position);
                    if (obiekty[i] != null)
                        Pisz($"{i + 1} 0 obj\n{obiekty[i]}\nendobj\n");
                    else
                    {
                        Pisz($"{i + 1} 0 obj\n<< /Length {strumien.Length} >>\nstream\n");
                        ms.Write(strumien, 0, strumien.Length);
                        Pisz("\nendstream\nendobj\n");
                    }
                }
                var xref = ms.Position;
                Pisz($"xref\n0 {obiekty.Length + 1}\n0000000000 65535 f \n");
                foreach (var o in offsets)
                    Pisz(o.ToString("D10") + " 00000 n \n");
                Pisz($"trailer\n<< /Size {obiekty.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
                return ms.ToArray();
            }
        }
    }
}
