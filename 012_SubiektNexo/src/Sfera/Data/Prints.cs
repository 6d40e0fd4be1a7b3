/*
 * Resolves the Sfera IWydruki service once from the handle and creates a print object for a given
 * template type through its Utworz.
 */
using InsERT.Moria.Sfera;
using InsERT.Moria.Wydruki;
using InsERT.Moria.Wydruki.Enums;

namespace SubiektNexo.Sfera.Data
{
    class Prints
    {
        private IWydruki _Prints;

        public Prints(Uchwyt sfera)
        {
            _Prints = sfera.PodajObiektTypu<IWydruki>();
        }

        public IWydruk Create(TypWzorcaWydruku printTypePattern)
        {
            return _Prints.Utworz(printTypePattern);
        }
    }
}
