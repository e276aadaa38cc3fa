// Stand-in for the ERP host (SelroTro): the host's contractor model and country codes.
using System.Collections.Generic;

namespace SelroTro.MotoCls.Models.Contractor
{
    public class Address
    {
        public string Name { get; set; }
        public string StreetName { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string CountryCode { get; set; }
    }

    public class Contractor
    {
        public int Id { get; set; }
        public string ShortName { get; set; }
        public string NIP { get; set; }
        public Address InvoiceAddress { get; set; }
        public Address DeliveryAddress { get; set; }
    }
}

namespace SelroTro.MotoCls.Common.CountryCodes
{
    /// <summary>Country names and their ISO 3166 codes.</summary>
    public class CountryCodes_ISO3166 : Dictionary<string, string>
    {
        public CountryCodes_ISO3166()
        {
            Add("Polska", "PL"); Add("Niemcy", "DE"); Add("Czechy", "CZ"); Add("Słowacja", "SK"); Add("Litwa", "LT");
            Add("Ukraina", "UA"); Add("Francja", "FR"); Add("Wielka Brytania", "GB"); Add("Stany Zjednoczone", "US");
        }
    }
}

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>A column header of the host's tree list.</summary>
    public class ContainerListViewColumnHeader : System.ComponentModel.Component
    {
        public object CustomSortTag { get; set; }
        public System.Windows.Forms.SortOrder InternalSortOrder { get; set; }
        public bool OmitDefaultSortColumnClick { get; set; }
        public bool OmitFixedSortColumn { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
    }
}
