/*
 * Plain data holder for a VAT rate: an integer key, a Guid identifier from the trading program, a
 * name and a decimal value, each property reading and writing its own private field with no
 * checks.
 */
using System;

namespace ManagerNexoOnline.ClientApp.BazaDanych.Models
{
    public class VatRate
    {
        private int _Id;
        private Guid _IdTradingProgram;
        private string _Name;
        private decimal _Value;

        public int Id
        {
            get
            {
                return _Id;
            }

            set
            {
                _Id = value;
            }
        }

        public Guid IdTradingProgram
        {
            get
            {
                return _IdTradingProgram;
            }

            set
            {
                _IdTradingProgram = value;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        public Decimal Value
        {
            get
            {
                return _Value;
            }

            set
            {
                _Value = value;
            }
        }

        /// <summary>
        /// Id starts at -1 rather than 0, IdTradingProgram at Guid.Empty and Name at an empty
        /// string instead of null; Value keeps the decimal default of 0.
        /// </summary>
        public VatRate()
        {
            Id = -1;
            IdTradingProgram = Guid.Empty;
            Name = string.Empty;
        }
    }
}
