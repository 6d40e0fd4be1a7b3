using System.Collections.Generic;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.ServiceWrappers;
using Xunit;

namespace Collector.Tests
{
    public class CompletionProgressTests
    {
        [Fact]
        public void Picking_progress_counts_fully_picked_positions_as_a_count_or_in_percent()
        {
            var positions = new List<Position>
            {
                new Position { Quantity = 2, QuantityAlreadyCompleted = 2 },
                new Position { Quantity = 3, QuantityAlreadyCompleted = 4 },
                new Position { Quantity = 5, QuantityAlreadyCompleted = 1 }
            };
            bool inPercent = Parametry.CompletionCompletionInfoInPercent;
            try
            {
                Parametry.CompletionCompletionInfoInPercent = false;
                Assert.Equal("Skompletowano: 2/3", new CompletionProcessInfo(positions).Get());

                Parametry.CompletionCompletionInfoInPercent = true;
                Assert.Equal("Skompletowano: 66%", new CompletionProcessInfo(positions).Get());
            }
            finally
            {
                Parametry.CompletionCompletionInfoInPercent = inPercent;
            }
        }
    }
}
