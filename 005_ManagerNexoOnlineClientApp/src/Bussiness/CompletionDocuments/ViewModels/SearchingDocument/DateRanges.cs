/*
 * Supplies the fixed list of six date-range choices, with ids 0 to 5 in list order.
 */
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SearchingDocument
{
    class DateRanges
    {
        // - - - -
        public IEnumerable<DateRange> Get()
        {
            // A new list is built on every call, so each caller gets its own copy.
            return new List<DateRange> {
           new DateRange { Id = 0, Name = "Dzisiaj"},
           new DateRange { Id = 1, Name = "Wczoraj"},
           new DateRange { Id = 2, Name = "ostatnie 7 dni"},
           new DateRange { Id = 3, Name = "ostatnie 30 dni"},
           new DateRange { Id = 4, Name = "bieżący rok"},
           new DateRange { Id = 5, Name = "od początku"}};
        }
    }
}
