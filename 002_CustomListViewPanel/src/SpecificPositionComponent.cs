/*
 * Position component holding pairs of items, each key item mapped to a value item, with
 * indentation starting at zero.
 */
using System.Collections.Generic;

namespace CustomListViewPanel
{
	public class SpecificPositionComponent : IPositionComponent
	{
		public int IndentationSize { get; set; }
		public Dictionary<PositionComponentItem, PositionComponentItem> Items = 
            new Dictionary<PositionComponentItem, PositionComponentItem>();

		public SpecificPositionComponent()
		{
			IndentationSize = 0;
		}
	}
}
