/*
 * Loads every assortment group through a SferaContext built for the given operator and maps each
 * one to IAssortmentGroup. All drives the work: GetAllAssortmentsGroups supplies the query,
 * MapAssortmentGroup converts one row, and a failure in either is rethrown as one exception with a
 * Polish message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TradingPrograms.Data;

using Exception = System.Exception;
using NotImplementedException = System.NotImplementedException;

using InsERT.Moria.ModelDanych;
using SubiektNexo.Repository.Mapping;
using SubiektNexo.Sfera.Data;

namespace SubiektNexo.Repository.AssortmentsGroups
{
    internal class GetAssortmentsGroups
    {
        private SferaContext _sferaContext;

        public GetAssortmentsGroups(IUser subiektOperator)
        {
            _sferaContext = new SferaContext(subiektOperator);
        }

        public IEnumerable<IAssortmentGroup> All()
        {
            var assortmentsGroups = new List<IAssortmentGroup>();

            try
            {
                foreach (var assortmentGroup in GetAllAssortmentsGroups())
                {
                    IAssortmentGroup assortmentGroupForNexo = MapAssortmentGroup(assortmentGroup);

                    assortmentsGroups.Add(assortmentGroupForNexo);
                }
            }
            catch(Exception ex)
            {
                // Only ex.Message is carried into the new Exception and no inner exception is
                // attached, so callers get a plain Exception type.
                throw new Exception($"Błąd podczas pobierania grup asortymentów:\n" +
                    $"{ex.Message}");
            }

            return assortmentsGroups;
        }

        private IAssortmentGroup MapAssortmentGroup(GrupaAsortymentu assortmentGroup)
        {
            return new AssortmentGroupMapper().Map(assortmentGroup);
        }

        private IQueryable<GrupaAsortymentu> GetAllAssortmentsGroups()
        {
            // The query is enumerated in All's loop, inside its try, so a read failure gets the
            // same wrapped message as a mapping failure.
            return _sferaContext.AssortmentsGroups.GetAll();
        }
    }
}
