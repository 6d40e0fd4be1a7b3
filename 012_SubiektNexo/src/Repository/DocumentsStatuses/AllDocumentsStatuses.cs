/*
 * Feeds DocumentsStatusesGetter with every document status in the operator's Sfera context,
 * unfiltered; mapping and error wrapping happen in the base's Get.
 */
using InsERT.Moria.ModelDanych;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.DocumentsStatuses
{
    internal class AllDocumentsStatuses : DocumentsStatusesGetter
    {
        public AllDocumentsStatuses(IUser subiektOperator) 
            : base(subiektOperator)
        {
        }

        protected override IEnumerable<StatusDokumentu> GetDocumentsStatuses()
        {
            return _sferaContext.DocumentsStatus.GetAll();
        }
    }
}
