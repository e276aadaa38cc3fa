using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers;
using SelroTro.MotoCls.Models.Contractor;
using SelroTro.ObiektyDanych;

namespace GALBEVIA.Integrations.BaseLinker.Services.Service
{
    /// <summary>The debt of an ERP sale document.</summary>
    public class DebtInfo
    {
        public int DocumentId { get; set; }
        public decimal Value { get; set; }
        public decimal Paid { get; set; }
        public decimal Debt => Value - Paid;
        public bool IsPaid => Debt <= 0;
    }

    /// <summary>
    /// Payments of the ERP sale documents made from the module's reservations.
    /// </summary>
    public class DebtService
    {
        public List<CLSposobPlatnosci> ZwrocListeSposobowPlatnosci()
        {
            return CLSposobPlatnosci.ZwrocListe();
        }

        /// <summary>[id of the sale document made from the reservation (0 when none), its payment method number].</summary>
        public int[] GetDocumentSpIdAndPaymentMethodNumber(string reservationNumber)
        {
            var row = Db.Query("SELECT fv.dok_id, fv.nr_sposobu_platnosci FROM dokumenty fv JOIN dokumenty rz ON rz.dok_id = fv.dok_zrodlowy_id " +
                               "WHERE rz.typ = 'RZ' AND rz.numer = @p0 ORDER BY fv.dok_id DESC LIMIT 1", reservationNumber ?? string.Empty).FirstOrDefault();
            return row == null ? new[] { 0, 0 } : new[] { row.Int("dok_id"), row.Int("nr_sposobu_platnosci") };
        }

        public DebtInfo GetDebtInfo(int documentId)
        {
            var row = Db.Query("SELECT wartosc, zaplacono FROM dokumenty WHERE dok_id = @p0", documentId).FirstOrDefault();
            return new DebtInfo { DocumentId = documentId, Value = row?.Dec("wartosc") ?? 0, Paid = row?.Dec("zaplacono") ?? 0 };
        }

        /// <summary>Records what the order has paid against the document, up to its value.</summary>
        public void CheckAndUpdateDebt(DebtInfo debt, Order order, int documentId, int paymentMethodNumber)
        {
            var paid = Math.Min(debt.Value, order.PaymentDone);
            if (paid > debt.Paid)
                Db.Execute("UPDATE dokumenty SET zaplacono = @p1 WHERE dok_id = @p0", documentId, paid);
        }

        public void UpdatePaymentMethodInDokSp(int documentId, int paymentMethodNumber)
        {
            Db.Execute("UPDATE dokumenty SET nr_sposobu_platnosci = @p1 WHERE dok_id = @p0", documentId, paymentMethodNumber);
        }
    }

    public static class SaleDocumentNumbersService
    {
        /// <summary>For each order id with an ERP reservation: its number and date and the sale document made from it.</summary>
        public static OrderProcessingDocumentNumbers[] GetDocumentNumbersWithExternalIds(string[] externalIds)
        {
            return externalIds.SelectMany(id => Db.Query(
                    "SELECT rz.id_zewnetrzne, rz.numer, rz.data, (SELECT fv.numer FROM dokumenty fv WHERE fv.dok_zrodlowy_id = rz.dok_id ORDER BY fv.dok_id DESC LIMIT 1) AS numer_sp " +
                    "FROM dokumenty rz WHERE rz.typ = 'RZ' AND rz.id_zewnetrzne = @p0", id))
                .Select(r => new OrderProcessingDocumentNumbers
                {
                    ExternalId = r.Str("id_zewnetrzne"), RZNumber = r.Str("numer"), RZNumberCreationDate = r.Date("data"), SaleDocumentNumber = r.Str("numer_sp")
                }).ToArray();
        }

        /// <summary>The newest of the documents with these numbers, 0 when there is none.</summary>
        public static int GetLatestDocumentId(OrderProcessingDocumentNumbers numbers)
        {
            return numbers.GetNumbers().SelectMany(n => Db.Query("SELECT dok_id FROM dokumenty WHERE numer = @p0", n)).Select(r => r.Int("dok_id")).DefaultIfEmpty(0).Max();
        }
    }

    public static class ContractorService
    {
        /// <summary>The ERP contractors of the documents with these numbers.</summary>
        public static Contractor[] GetContractorsByDocumentNumbers(string[] numbers)
        {
            return numbers.SelectMany(n => Db.Query("SELECT k.* FROM dokumenty d JOIN kontrahenci k ON k.kontr_id = d.kontr_id WHERE d.numer = @p0", n))
                .GroupBy(r => r.Int("kontr_id")).Select(g => g.First())
                .Select(r => new Contractor
                {
                    Id = r.Int("kontr_id"), ShortName = r.Str("skrot"), NIP = r.Str("nip"),
                    InvoiceAddress = new Address { Name = r.Str("nazwa"), StreetName = r.Str("ulica"), PostCode = r.Str("kod_pocztowy"), City = r.Str("miasto"), CountryCode = r.Str("kod_kraju") },
                    DeliveryAddress = r.Str("dost_nazwa") == null ? null : new Address { Name = r.Str("dost_nazwa"), StreetName = r.Str("dost_ulica"), PostCode = r.Str("dost_kod_pocztowy"), City = r.Str("dost_miasto"), CountryCode = r.Str("dost_kod_kraju") }
                }).ToArray();
        }
    }

    /// <summary>BaseLinker's invoices and their files.</summary>
    public class SaleDocumentService
    {
        public List<SaleDocumentSeries> GetSeries(out string error)
        {
            return new BaseLinkerApiClient().Call<List<SaleDocumentSeries>>("getSeries", null, "series", out error);
        }

        /// <summary>Sends the invoice's file: base64 data, or a file path when isFilePath is set.</summary>
        public void AddOrderInvoiceFile(int invoiceId, string file, string externalInvoiceNumber, out string error, bool isFilePath = false)
        {
            var data = isFilePath ? Convert.ToBase64String(File.ReadAllBytes(file)) : file;
            new BaseLinkerApiClient().Call("addOrderInvoiceFile", new { invoice_id = invoiceId, file = "data:" + data, external_invoice_number = externalInvoiceNumber }, out error);
        }
    }
}
