/*
 * Changes an existing client order from an IDocument. It looks the order up by document.Id and
 * opens it for editing. It sets the warehouse and contractor, overwrites the quantities of
 * positions with matching ids, and sets the issuer, recipient, optional status, subtitle and
 * comments. It then saves and copies the Id and signature back. Errors raised during the save are
 * joined and thrown, and the catch passes them to LogError with an update-specific prefix.
 */
using SubiektNexo.Sfera.Data;
using System;
using System.Linq;
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Documents._ZK
{
    class UpdaterZK : DocumentsCreator
    {
        public UpdaterZK(SferaContext sferaContext) : base(sferaContext)
        {
        }

        public override void Create(IDocument document)
        {
            try
            {
                // GetOriginDocument returns null for an unknown id, and that null is passed on to
                // FindZk.
                var originalDocument = GetOriginDocument(document.Id);

                using (var zk = FindZk(originalDocument))
                {
                    zk.Dane.Magazyn = GetWarehouse(document.WarehouseId);
                    zk.Dane.Podmiot = GetContractor(document.ContractorId);

                    // Each incoming position is compared with every stored one, and only Ilosc is
                    // copied on an id match. For example, incoming ids 5 (qty 3) and 9 with stored
                    // 5 and 7: 5 becomes 3, 7 stays, and 9 is ignored.
                    foreach (var doc in document.Positions)
                    {
                        foreach (var posDoc in zk.Dane.Pozycje)
                        {
                            if (posDoc.Id == doc.Id)
                            {
                                posDoc.Ilosc = doc.Quantity;
                            }
                        }
                    }

                    zk.Dane.WystawilaOsoba = GetUser(document.IssuerId);
                    zk.Dane.Odbiorca = GetContractor(document.ContractorId);
                    // A null status id leaves the stored status unchanged.
                    if (document.DocumentStatusId != null)
                    {
                        zk.Dane.StatusDokumentu = GetDocumentStatus((int)document.DocumentStatusId);
                    }
                    zk.Dane.Podtytul = GetSubtitle(document.Subtitle);
                    zk.Dane.Uwagi = GetComments(document.Comments);

                    if (zk.Zapisz() == false)
                    {
                        string b = string.Empty;

                        foreach (var item in zk.Bledy)
                        {
                            b += string.Format("{0}\n", item);
                        }

                        throw new Exception(string.Format("{0}", b));
                    }

                    // On success the Id is the same order's id, and the signature is read again
                    // after saving.
                    document.Id = zk.Dane.Id;
                    document.Signature = zk.Dane.NumerWewnetrzny.PelnaSygnatura;
                }
            }
            catch (Exception ex)
            {
                // LogError throws every failure on, so the caller is told when an update fails.
                LogError(string.Format("Błąd podczas aktualizacji zk:\n{0}", ex.Message));
            }
        }

        /// <summary>
        /// FirstOrDefault gives null when nothing matches. A found item that is not a DokumentZK
        /// makes the cast throw.
        /// </summary>
        private DokumentZK GetOriginDocument(int id)
        {
            return (DokumentZK)_sferaContext.ClientOrders.GetById(id).FirstOrDefault();
        }

        private InsERT.Moria.Dokumenty.Logistyka.IZamowienieOdKlienta FindZk(DokumentZK documentZK)
        {
            // The record is opened through ClientOrders.Find and cast to the same order interface
            // that CreatorZK uses.
            return (InsERT.Moria.Dokumenty.Logistyka.IZamowienieOdKlienta)_sferaContext.ClientOrders.Find(documentZK);
        }
    }
}
