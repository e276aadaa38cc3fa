// Stand-in for the ERP host (SelroTro): the host's start, showing one module window.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.ModulBazowy;
using SelroTro.Ogolne;

namespace SelroTro
{
    public static class Program
    {
        /// <summary>Opens (or creates) erp.db in the working folder, loads the module DLL beside the host and runs its window.</summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            CLOgolne.ZwrocPolaczenie().Dispose();
            var katalog = AppDomain.CurrentDomain.BaseDirectory;
            var typ = Directory.GetFiles(katalog, "GALBEVIA.*.dll")
                .SelectMany(plik => Assembly.LoadFrom(plik).GetTypes())
                .First(t => t.IsSubclassOf(typeof(FmModulBazowy)) && !t.IsAbstract && t.GetConstructor(new[] { typeof(object) }) != null);
            var modul = (FmModulBazowy)Activator.CreateInstance(typ, new object());
            modul.Tag = new CLModulInfo { Nazwa = modul.Nazwa, WindowState = FormWindowState.Maximized };
            modul.WindowState = FormWindowState.Maximized;
            Application.Run(modul);
        }
    }
}
