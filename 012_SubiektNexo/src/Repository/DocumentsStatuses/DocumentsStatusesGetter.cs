/*
 * Base for document status queries: each subclass supplies GetDocumentsStatuses, and Get
 * enumerates it, maps each StatusDokumentu to IDocumentStatus with a new DocumentStatusMapper and
 * returns a new list. The SferaContext is built once per instance from the constructor's operator,
 * and subclasses query through it.
 */
using System;
using System.Collections.Generic;
using InsERT.Moria.ModelDanych;
using SubiektNexo.Repository.Mapping;
using Exception = System.Exception;

using TradingPrograms.Data;
using InsERT.Moria.API;

namespace SubiektNexo.Repository.DocumentsStatuses
{
	internal abstract class DocumentsStatusesGetter
	{
		protected SubiektNexo.Sfera.Data.SferaContext _sferaContext;
		/// <summary>
		/// Subclasses return raw StatusDokumentu rows; Get does the mapping.
		/// </summary>
		protected abstract IEnumerable<StatusDokumentu> GetDocumentsStatuses();

		public DocumentsStatusesGetter(IUser subiektOperator)
		{
			_sferaContext = new Sfera.Data.SferaContext(subiektOperator);
		}

		public IEnumerable<IDocumentStatus> Get()
		{
			List<IDocumentStatus> documentsStatuses = new List<IDocumentStatus>();

			try
			{
				foreach (var documentStatus in GetDocumentsStatuses())
				{
					IDocumentStatus docmentStatusForNexo = MapDocumentStatus(documentStatus);

					documentsStatuses.Add(docmentStatusForNexo);
				}
			}
			catch(Exception ex)
			{
				// Read and mapping failures both land here and keep only the inner message after
				// the Polish prefix.
				throw new Exception($"Błąd podczas pobierania statusów dokumentów:\n" +
					$"{ex.Message}");
			}

			return documentsStatuses;
		}

		private IDocumentStatus MapDocumentStatus(StatusDokumentu documentStatus)
		{
			return new DocumentStatusMapper().Map(documentStatus);
		}
	}
}
