/*
 * Looks up ERP documents by an id given as text: one method renders the document to PDF bytes
 * through the host's print library, the other reads its number from the dokumenty table. Both
 * parse the id with int.Parse, which throws on non-numeric text.
 */
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers;
using SelroTro.Wydruki;

namespace GALBEVIA.Integrations.ExternalServices.Service
{
    /// <summary>
    /// ERP documents as the host prints them.
    /// </summary>
    public class DocumentService
    {
        public byte[] GetPDFDocument(string documentId)
        {
            return CLWydruk.DrukujDoPdf(int.Parse(documentId));
        }

        public string GetDocumentNumber(string documentId)
        {
            return Db.Query("SELECT numer FROM dokumenty WHERE dok_id = @p0", int.Parse(documentId)).Select(r => r.Str("numer")).FirstOrDefault();
        }
    }
}
