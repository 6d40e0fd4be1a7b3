/*
 * Reads and writes document positions in the local database. Each method creates a new
 * PositionsRepository and catches any exception. It records the exception as an error message in
 * the ServiceInfo passed by reference. Methods that read return an empty list when reading fails.
 */
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Repositories;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;


namespace ManagerNexoOnline.ClientApp.Data.DatabaseRepositories
{
    class PositionDatabaseRepository
    {
        /// <summary>
        /// Keeps positions whose completed quantity is still below the ordered one: quantity 5 with
        /// 3 completed stays, 5 with 5 completed is dropped.
        /// </summary>
        public List<Position> GetAllUncompletedForDocument(int documentId, ref ServiceInfo info)
        {
            // Set to an empty list first, so a failed read returns empty rather than null.
            List<Position> positions = new List<Position>();
            try
            {
                positions = new PositionsRepository().GetAllForDocument(documentId).FindAll(p => p.QuantityAlreadyCompleted < p.Quantity);
            }
            catch (Exception ex)
            {
                string message = String.Format("Wystąpił błąd podczas pobierania pozycji dokumentu.\n{0}", ex.Message);
                info.SetError(message);
            }
            return positions;
        }

        public void AddPositionToDocument(Position position, ref ServiceInfo info)
        {
            try
            {
                // Cuts product names longer than 100 characters down to 100 before saving; this
                // changes the caller's Position object.
                if (position.Product.Name.Length > 100)
                {
                    position.Product.Name = position.Product.Name.Substring(0, 100);
                }
                new PositionsRepository().Add(position);
            }
            catch (Exception ex)
            {
                string message = String.Format("Wystąpił błąd podczas dodawania pozycji.\n{0}", ex.Message);
                info.SetError(message);
            }
        }

        public List<Position> GetAllForDocument(int documentId, ref ServiceInfo info)
        {
            List<Position> positions = new List<Position>();
            try
            {
                positions = new PositionsRepository().GetAllForDocument(documentId);
            }
            catch (Exception ex)
            {
                string message = String.Format("Wystąpił błąd podczas pobierania pozycji dokumentu.\n{0}", ex.Message);
                info.SetError(message);
            }
            return positions;
        }

        public void UpdatePosition(Position position, ref ServiceInfo info)
        {
            try
            {
                new PositionsRepository().Update(position);
            }
            catch (Exception ex)
            {
                string message = String.Format("Wystąpił błąd podczas aktualizacji pozycji.\n{0}", ex.Message);
                info.SetError(message);
            }
        }

        public void DeletePosition(Position position, ref ServiceInfo info)
        {
            try
            {
                new PositionsRepository().Delete(position.Id);
            }
            catch (Exception ex)
            {
                string message = String.Format("Wystąpił błąd podczas aktualizacji pozycji.\n{0}", ex.Message);
                info.SetError(message);
            }
        }

        /// <summary>
        /// Adds up Quantity over every position on the document whose product has the same
        /// IdTradingProgram as the given product: lines of 2 and 3 give 5. If reading fails, the
        /// list is empty and the result is 0, with the error in info.
        /// </summary>
        public decimal GetProductQuantityOnDocument(Document document, Product product, ref ServiceInfo info)
        {
            List<Position> positions = this.GetAllForDocument(document.Id, ref info);
            positions = positions.FindAll(p => p.Product.IdTradingProgram == product.IdTradingProgram);

            decimal quantity = 0;
            foreach (Position position in positions)
            {
                quantity = quantity + position.Quantity;
            }
            return quantity;
        }
    }
}
