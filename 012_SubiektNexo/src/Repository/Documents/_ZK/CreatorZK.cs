/*
 * Builds a new client order in the Sfera context from an IDocument. It sets the warehouse and
 * contractor, then adds each position with its quantity and unit and corrects the price where it
 * differs. Next it sets the issuer, recipient, optional status, subtitle, comments and external
 * number. After that it saves, and on success it copies the new Id and full signature back into
 * the caller's document. Any exception inside goes to LogError with a prefixed message.
 */
using InsERT.Moria.ModelDanych;
using SubiektNexo.Sfera.Data;
using System;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents._ZK
{
    class CreatorZK : DocumentsCreator
    {
        public CreatorZK(SferaContext sferaContext) : base(sferaContext)
        {
        }

        public override void Create(IDocument _document)
        {
            try
            {
                // The using block disposes of the order object on success and on failure alike.
                using (var zk = GetZk())
                {
                    zk.Dane.Magazyn = GetWarehouse(_document.WarehouseId);
                    zk.Dane.Podmiot = GetContractor(_document.ContractorId);

                    foreach (var position in _document.Positions)
                    {
                        // The cast assumes ProductId is set; a null value throws, and the catch
                        // below throws it on.
                        var asortyment = GetAssortment((int)position.ProductId);
                        // SelectUnit gets the requested unit id together with the product, so the
                        // unit is chosen within that product.
                        var unit = SelectUnit(position.MeasurmentUnitId, asortyment);
                        var newPosition = zk.Pozycje.Dodaj(asortyment, position.Quantity, unit);

                        // The price is changed only when the net price the new position received
                        // differs from the supplied one. For example, if the position got 100 and
                        // 90 is supplied, IsDiscount true sets NettoPoRabacie to 90 and false sets
                        // NettoPrzedRabatem to 90. If the supplied price is also 100, nothing
                        // changes.
                        if (newPosition.Cena.NettoPrzedRabatem != position.PriceNetto)
                        {
                            if (position.IsDiscount)
                            {
                                newPosition.Cena.NettoPoRabacie = position.PriceNetto;
                            }
                            else
                            {
                                newPosition.Cena.NettoPrzedRabatem = position.PriceNetto;
                            }                            
                        }
                    }

                    zk.Dane.WystawilaOsoba = GetUser(_document.IssuerId);
                    // The recipient comes from the same ContractorId as Podmiot, so the two always
                    // name the same contractor.
                    zk.Dane.Odbiorca = GetContractor(_document.ContractorId);
                    // With a null status id, StatusDokumentu keeps whatever value the new order
                    // already has.
                    if (_document.DocumentStatusId != null)
                    {
                        zk.Dane.StatusDokumentu = GetDocumentStatus((int)_document.DocumentStatusId);
                    }
                    zk.Dane.Podtytul = GetSubtitle(_document.Subtitle);
                    zk.Dane.Uwagi = GetComments(_document.Comments);
                    zk.Dane.NumerZewnetrzny = GetExternalNumber(_document.ExternalNumber);

                    // When Zapisz fails, its errors are joined one per line and thrown, then
                    // caught below and thrown on.
                    if (zk.Zapisz() == false)
                    {
                        // Each error is followed by a newline. For example, errors A and B become
                        // "A\nB\n".
                        string b = string.Empty;

                        foreach (var item in zk.Bledy)
                        {
                            b += string.Format("{0}\n", item);
                        }

                        throw new Exception(string.Format("{0}", b));
                    }

                    // This runs only after a successful Zapisz, so the caller's document never
                    // receives an id from a failed save.
                    _document.Id = zk.Dane.Id;
                    _document.Signature = zk.Dane.NumerWewnetrzny.PelnaSygnatura;
                }
            }
            catch (Exception ex)
            {
                // LogError throws the error on with the document type in its message, so the
                // caller sees a failed save.
                LogError(string.Format("Błąd podczas zapisu zk:\n{0}", ex.Message));
            }
        }

        private InsERT.Moria.Dokumenty.Logistyka.IZamowienieOdKlienta GetZk()
        {
            // A new order is made from the ForZK configuration. If Create returns an object of
            // another type, the cast throws, and that exception reaches the catch in Create.
            return (InsERT.Moria.Dokumenty.Logistyka.IZamowienieOdKlienta)_sferaContext.ClientOrders.Create(_sferaContext.Configurations.ForZK());
        }
    }
}
