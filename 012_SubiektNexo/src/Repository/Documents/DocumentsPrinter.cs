/*
 * Prints documents through the print service held in SferaContext. The three public overloads
 * limit the accepted objects to Dokument, Inwentaryzacja and SpisInwentaryzacyjny, and all of them
 * funnel into Printing. Printing creates a print object for the chosen pattern, assigns the
 * document to it, prints it, and disposes the print object through using.
 */
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Wydruki;
using InsERT.Moria.Wydruki.Enums;
using SubiektNexo.Sfera.Data;
using System;
using System.Printing;

namespace SubiektNexo.Repository.Documents
{
    internal class DocumentsPrinter
    {
        private SferaContext _sferaContext;


        public DocumentsPrinter(SferaContext sferaContext)
        {
            _sferaContext = sferaContext;
        }

        public void Print(Dokument document, TypWzorcaWydruku printTypePattern)
        {
            Printing(document, printTypePattern);
        }

        public void Print(Inwentaryzacja document, TypWzorcaWydruku printTypePattern)
        {
            Printing(document, printTypePattern);
        }

        public void Print(SpisInwentaryzacyjny document, TypWzorcaWydruku printTypePattern)
        {
            Printing(document, printTypePattern);
        }

        private void Printing(object document, TypWzorcaWydruku printTypePattern)
        {
            try
            {
                using (var print = GetPrint(printTypePattern))
                {
                    print.ObiektDoWydruku = document;
                    // The cast gives the null literal a type, so the call binds to the Drukuj
                    // overload that takes a PrintTicket.
                    print.Drukuj(true, (PrintTicket)null);                   
                }
            }
            catch (Exception e)
            {
                // Rethrowing the caught variable like this restarts the exception's stack trace at
                // this method.
                throw e;
            }
        }

        private IWydruk GetPrint(TypWzorcaWydruku printTypePattern)
        {
            return _sferaContext.Prints.Create(printTypePattern);        
        }
    }
}
