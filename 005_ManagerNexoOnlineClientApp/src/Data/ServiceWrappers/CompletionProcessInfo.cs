using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Data.ServiceWrappers
{
    /// <summary>
    /// Text telling how far the completion of a document has got: completed positions out of all,
    /// or in percent when Parametry.CompletionCompletionInfoInPercent is set.
    /// </summary>
    class CompletionProcessInfo
    {
        private List<Position> _positions;
        private bool _infoInPercent;

        public CompletionProcessInfo(List<Position> positions)
        {
            _positions = positions;
            _infoInPercent = Parametry.CompletionCompletionInfoInPercent;
        }

        public string Get()
        {
            int completedPositions = 0;

            foreach (Position position in _positions)
            {
                if (position.QuantityAlreadyCompleted >= position.Quantity)
                {
                    completedPositions++;
                }
            }

            if (_infoInPercent)
            {
                // A document with no positions counts as completed.
                int percent = 100;
                if (_positions.Count > 0)
                {
                    percent = completedPositions * 100 / _positions.Count;
                }
                return string.Format("Skompletowano: {0}%", percent);
            }

            return string.Format("Skompletowano: {0}/{1}", completedPositions, _positions.Count);
        }
    }
}
