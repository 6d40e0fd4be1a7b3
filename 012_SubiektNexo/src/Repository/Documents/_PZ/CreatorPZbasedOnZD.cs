/*
 * Creates an external receipt from an existing supplier order, keeping only the quantities that
 * the incoming document asks for, then saves it. The order id is given to the constructor. Create
 * fills the receipt from the order as a whole and then from each order position. It sets every
 * receipt quantity to zero and then sets quantities again only for order positions that the
 * incoming document names by id. After setting the optional status, subtitle, comments and
 * external number, it calls Zapisz and copies the id and signature back.
 */
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using SubiektNexo.Sfera.Data;
using System;
using System.Linq;
using TradingPrograms.Data;


namespace SubiektNexo.Repository.Documents._PZ
{
    using PZ = InsERT.Moria.Dokumenty.Logistyka.IPrzyjecieZewnetrzne;
    internal class CreatorPZbasedOnZD : DocumentsCreator
    {
        /// <summary>
        /// The id of the supplier order to receive against; it is set once in the constructor and
        /// read on each Create.
        /// </summary>
        private int _zdDocumentId;
        public CreatorPZbasedOnZD(SferaContext sferaContext, int zdDocumentId)
            : base(sferaContext)
        {
            this._zdDocumentId = zdDocumentId;
        }

        public override void Create(IDocument document)
        {
            try
            {
                using (PZ pz = this.GetPZ())
                {
                    // If no order has that id, GetZD returns null and the fill below throws, which
                    // is thrown on as a save error.
                    var zd = this.GetZD(this._zdDocumentId);

                    // First fill from the whole order: its positions, the order itself, and a new
                    // grouping parameter object.
                    pz.WypelnijNaPodstawieZD(zd.Pozycje, zd,
                        new ParametryGrupowaniaHandlowe());

                    // Then each order position is passed to the fill again, one at a time.
                    foreach (var pozycja in zd.Pozycje)
                    {
                        pz.WypelnijNaPodstawieZD(pozycja);
                    }
                    // Every receipt line starts at zero, so order positions the incoming document
                    // does not mention are saved with quantity 0.
                    foreach (var pozycja in pz.Dane.Pozycje)
                    {
                        pozycja.Ilosc = new decimal(0);
                    }
                    foreach (var posDoc in document.Positions)
                    {
                        foreach (var posNexo in pz.Dane.Pozycje)
                        {
                            PozycjaDokumentu[] listaPozycji =
                                RealizacjePozycjiDokumentu.ZnajdzPozycjeRealizowane(posNexo, new TypDokumentu[0]).Where(
                                    p => p.Id == posDoc.Id).ToArray();
                            if (listaPozycji.Any())
                            {
                                posNexo.Ilosc = posDoc.Quantity;
                                break;
                            }
                        }
                    }

                    if (document.DocumentStatusId.HasValue)
                    {
                        pz.Dane.StatusDokumentu = this.GetDocumentStatus(
                            document.DocumentStatusId.Value);
                    }
                    pz.Dane.Podtytul = this.GetSubtitle(document.Subtitle);
                    pz.Dane.Uwagi = this.GetComments(document.Comments);
                    pz.Dane.NumerZewnetrzny = this.GetExternalNumber(document.ExternalNumber);

                    if (!pz.Zapisz())
                    {
                        string bledy = string.Empty;
                        foreach (var blad in pz.Bledy)
                        {
                            bledy += string.Format("{0}\n", blad.ToString());
                        }
                        throw new Exception(string.Format("{0}", bledy));
                    }

                    document.Id = pz.Dane.Id;
                    document.Signature = pz.Dane.NumerWewnetrzny.PelnaSygnatura;
                }

            }
            catch (Exception e)
            {
                // LogError throws errors on; Id and Signature are left as they were on failure.
                this.LogError(string.Format("Błąd podczas zapisu pz:\n{0}", e.Message));
            }
        }
        private DokumentZD GetZD(int id)
        {
            // Returns the first order that GetById yields, cast to DokumentZD, or null when there
            // is none.
            return (DokumentZD)Enumerable.FirstOrDefault(this._sferaContext.ProvidersOrders.GetById(id));
        }
        private PZ GetPZ()
        {
            // Creates a new external receipt from ExternalRevenue with the ForPZ configuration,
            // which the fill steps in Create then populate.
            return (PZ)_sferaContext.ExternalRevenue.Create(
                _sferaContext.Configurations.ForPZ());
        }
    }
}
