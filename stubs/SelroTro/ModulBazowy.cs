// Stand-in for the ERP host (SelroTro): the base of the host's module windows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelroTro.ModulBazowy
{
    /// <summary>What the host knows of a running module window.</summary>
    public class CLModulInfo
    {
        public string Nazwa { get; set; }
        public FormWindowState WindowState { get; set; } = FormWindowState.Normal;
    }

    public static class CLModuly
    {
        /// <summary>The host's modules by name.</summary>
        public static Dictionary<string, CLModulInfo> ListaModulow { get; } = new Dictionary<string, CLModulInfo>
        {
            { "Artykuly", new CLModulInfo { Nazwa = "Artykuly" } },
            { "Kontrahenci", new CLModulInfo { Nazwa = "Kontrahenci" } }
        };
    }

    /// <summary>The host's icons by module name; every name gets a blank icon here.</summary>
    public class CLListaIkon
    {
        public Image this[string nazwaModulu] => new Bitmap(32, 32);
    }

    public class FmModulBazowy : Form
    {
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Wersja { get; set; }
        public bool Instalacja { get; set; }
        public string TypModulu { get; set; }
        public Image Ikona { get; set; }
        public CLListaIkon ListaIkon { get; } = new CLListaIkon();

        /// <summary>Copies the named files the module needs from the host's folder into the working folder.</summary>
        public void PobierzPlikiZalezneProjektu(string[] pliki)
        {
            foreach (var plik in pliki)
            {
                var zrodlo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plik);
                if (File.Exists(zrodlo) && !File.Exists(plik))
                    File.Copy(zrodlo, plik);
            }
        }
    }
}
