using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Bussiness.Common
{
    /// <summary>
    /// Mapuje listę wybranego typu na listę typu object
    /// </summary>
    internal class MappingToObjectsList
    {
        /// <summary>
        /// Copies items into a new list of object, so later changes to the source do not affect the
        /// result; a null source throws.
        /// </summary>
        public List<object> Map<T>(IEnumerable<T> objects)
        {
            List<object> objectToDisplayList = new List<object>();

            foreach (var item in objects)
            {
                objectToDisplayList.Add(item);
            }

            return objectToDisplayList;
        }
    }
}
