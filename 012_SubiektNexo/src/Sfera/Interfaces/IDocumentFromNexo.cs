/*
 * Contract for an untyped document source: create one from a Konfiguracja, or fetch all, by id, by
 * name, or by a date-time range.
 */
using System;
using System.Collections.Generic;

using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Sfera.Interfaces
{
    internal interface IDocumentFromNexo
    {
        object Create(Konfiguracja configuration);
        IEnumerable<object> GetAll();
        IEnumerable<object> GetById(int id);
        IEnumerable<object> GetByName(string name);
        IEnumerable<object> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo);
    }
}
