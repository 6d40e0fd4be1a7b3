/*
 * Restricts DocumentsStatusesGetter to the status id stored at construction, which is passed to
 * GetById when the base's Get runs.
 */
using System.Collections.Generic;
using InsERT.Moria.ModelDanych;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.DocumentsStatuses
{
	internal class DocumentStatusById : DocumentsStatusesGetter
	{
		int _id;

		public DocumentStatusById(int id, IUser subiektOperator)
			: base(subiektOperator)
		{
			_id = id;
		}

		protected override IEnumerable<StatusDokumentu> GetDocumentsStatuses()
		{
			return _sferaContext.DocumentsStatus.GetById(_id);
		}
	}
}
