/*
 * Positions of the document the service holds. They are read on every display, deleted one at a
 * time, and accompanied by a list display setting.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Data.Services.DocumentDetailsPositions
{
	public interface IDocumentDetailsPositionsService
	{
		ICollection<Position> GetPositions(ref ServiceInfo info);

		void DeletePosition(Position position, ref ServiceInfo info);

		DisplayingProductsOnListSettings GetDisplayingProductsSettings();
	}
}
