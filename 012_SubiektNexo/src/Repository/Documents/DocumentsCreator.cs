/*
 * Abstract base for classes that write a document into the trading program through a shared
 * SferaContext. Subclasses implement Create and use the protected helpers to look up warehouses,
 * contractors, assortments, users and statuses by id. They also use them to turn optional text
 * fields from null into empty strings. LogError throws instead of recording anything, so calling
 * it aborts the Create in progress.
 */
using System;
using System.Linq;
using InsERT.Moria.ModelDanych;
using SubiektNexo.Sfera.Data;
using TradingPrograms.Data;
using SubiektNexo.Repository.Mapping.Interfaces;

namespace SubiektNexo.Repository.Documents
{
    internal abstract class DocumentsCreator
    {
        protected SferaContext _sferaContext;

        public abstract void Create(IDocument document);                      
        

        public DocumentsCreator(SferaContext sferaContext)
        {
            _sferaContext = sferaContext;
        }

        protected Magazyn GetWarehouse(int warehouseId)
        {
            return _sferaContext.WareHouses.GetById(warehouseId);
        }
                           
        protected Podmiot GetContractor(int? contractorId)
        {
            return _sferaContext.Entities.GetById(contractorId);            
        }

        /// <summary>
        /// GetById yields a sequence here, so FirstOrDefault returns null when no assortment has
        /// this id.
        /// </summary>
        protected Asortyment GetAssortment(int productId)
        {
            return _sferaContext.Assortments.GetById(productId).FirstOrDefault();
        }

        /// <summary>
        /// issuerId must be text in GUID form. Guid.Parse throws ArgumentNullException on null and
        /// FormatException on any other text. The person is read from the user that is found.
        /// </summary>
        protected Osoba GetUser(string issuerId)
        {
            return _sferaContext.Users.GetById(Guid.Parse(issuerId)).Osoba;
        }

        protected StatusDokumentu GetDocumentStatus(int statusId)
        {
            return _sferaContext.DocumentsStatus.GetById(statusId).FirstOrDefault();
        }
        
        protected string GetSubtitle(string subtitle)
        {
            if(subtitle == null)
            {
                subtitle = string.Empty;
            }
            return subtitle;
        }

        protected string GetComments(string comments)
        {
            if (comments == null)
            {
                comments = string.Empty;
            }
            return comments;
        }

        protected string GetExternalNumber(string externalNumber)
        {
            if (externalNumber == null)
            {
                externalNumber = string.Empty;
            }
            return externalNumber;
        }       

        /// <summary>
        /// Starts with the assortment's base unit. When an id is given, it looks for the assortment
        /// unit whose JednostkaMiary.Id equals that id. If none is found, the result goes back to
        /// the base unit. For example, id 5 with no such unit, or a null id, both return the base
        /// unit.
        /// </summary>
        protected JednostkaMiaryAsortymentu SelectUnit(int? measurmentUnitId, Asortyment assortment)
        {
            JednostkaMiaryAsortymentu jednostkaMiaryAsortymentu = assortment.PodstawowaJednostkaMiaryAsortymentu;

            if (measurmentUnitId.HasValue)
            {
                jednostkaMiaryAsortymentu = assortment.JednostkiMiar.Where(p => p.JednostkaMiary.Id == measurmentUnitId).FirstOrDefault();
            }

            if (jednostkaMiaryAsortymentu == null)
            {
                jednostkaMiaryAsortymentu = assortment.PodstawowaJednostkaMiaryAsortymentu;
            }
            return jednostkaMiaryAsortymentu;
        }

        /// <summary>
        /// It throws an Exception that carries the message, so control never returns to the caller.
        /// </summary>
        protected void LogError(string message)
        {
            throw new Exception(message);
        }   

    }
}
