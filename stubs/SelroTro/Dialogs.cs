// Stand-in for the ERP host (SelroTro): the host's pick dialogs, plain lists of the database's rows.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.Kontrahenci
{
    public class FmWybor : Form
    {
        public readonly ListView Lista = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };

        public FmWybor(string tytul, string[] kolumny, IEnumerable<string[]> wiersze)
        {
            Text = tytul;
            Width = 640; Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            foreach (var kolumna in kolumny)
                Lista.Columns.Add(kolumna, 180);
            foreach (var wiersz in wiersze)
                Lista.Items.Add(new ListViewItem(wiersz) { Tag = int.Parse(wiersz[0]) });
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var przyciski = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            przyciski.Controls.AddRange(new Control[] { ok, anuluj });
            Controls.Add(Lista);
            Controls.Add(przyciski);
            AcceptButton = ok;
            CancelButton = anuluj;
            Lista.DoubleClick += (s, e) => { if (Wybrany != 0) { DialogResult = DialogResult.OK; } };
            // OK returns a choice only: with no row chosen the dialog stays open.
            FormClosing += (s, e) => e.Cancel = DialogResult == DialogResult.OK && Wybrany == 0;
        }

        /// <summary>The id of the chosen row, 0 when none.</summary>
        public int Wybrany => Lista.SelectedItems.Count == 0 ? 0 : (int)Lista.SelectedItems[0].Tag;
    }

    public class FmWyborKontr : FmWybor
    {
        public FmWyborKontr(int filtr) : base("Wybór kontrahenta", new[] { "Id", "Skrót", "Nazwa", "NIP" },
            CLOgolne.Zapytanie("SELECT kontr_id, skrot, nazwa, nip FROM kontrahenci ORDER BY skrot")
                .Select(r => new[] { r.Tekst("kontr_id"), r.Tekst("skrot"), r.Tekst("nazwa"), r.Tekst("nip") ?? "" }))
        {
        }

        public CLKontrahent ZwrocWybranegoKontrahentaCalosc() => CLKontrahent.ZaladujKontrahenta(Wybrany);
    }
}

namespace SelroTro.Artykuly
{
    public class FmArtykuly : Kontrahenci.FmWybor
    {
        /// <summary>When set, Enter (or OK) picks the article instead of opening it.</summary>
        public bool Wybor_Enter;

        public FmArtykuly(object parametr) : base("Artykuły", new[] { "Id", "Indeks", "Nazwa" },
            CLOgolne.Zapytanie("SELECT art_id, prefix_indeks, nazwa FROM artykuly ORDER BY prefix_indeks")
                .Select(r => new[] { r.Tekst("art_id"), r.Tekst("prefix_indeks"), r.Tekst("nazwa") }))
        {
        }

        /// <summary>The id of the chosen article, 0 when none.</summary>
        public int WybranyArtykul => Wybrany;
    }
}
