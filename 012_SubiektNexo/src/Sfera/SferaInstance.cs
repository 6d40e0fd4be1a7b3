/*
 * Cache entry holding a user's Guid key, the open Sfera handle and the login it was opened for.
 */
using System;
using InsERT.Moria.Sfera;

namespace SubiektNexo.Sfera
{
    class SferaInstance
    {
        public Guid Id { get; set; }

        public Uchwyt Sfera { get; set; }

        public string Login { get; set; }
    }
}
