/*
 * Offers to print a document after its realisation and lets the user repeat the printout as often
 * as wanted. Printing is offered only when the documents service reports it as possible and the
 * user agrees. The document passed as the first parameter then takes its IdTradingProgram from the
 * static DocumentFromNexo before print requests are sent.
 */
using System;
using MVVMMVC;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Data.Services.Documents;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.Parameters.Completion;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Tasks
{
    class PrintingDocumentTask : BaseTaskPart
    {
        IDocumentsService _documentsService;
        public PrintingDocumentTask(IDocumentsService documentsService)
        {
            TaskId = (int)DocumentsTasks.PrintingDocument;
            _documentsService = documentsService;
        }

        public override void Execute(object[] parameters)
        {
            // The && short-circuits, so the user is not asked at all when printing is not
            // possible.
            if (this.ShouldAskAboutDocumentPrinting() && base.DisplayQuery("Wydrukować dokument?") == DialogResult.Yes)
            {
                Document document = (Document)parameters[0];
                document.IdTradingProgram = DocumentFromNexo.DocumentId;
                bool retryPrint = false;
                do
                {
                    retryPrint = false;
                    ServiceInfo info = new ServiceInfo();
                    _documentsService.PrintDocument(document, ref info);
                    string response = String.Empty;
                    if (info.IsError)
                    {
                        response = info.Error;
                    }
                    else
                    {
                        // On success, the message shown is the second parameter returned by the
                        // service, or an empty string if fewer than two came back.
                        response = info.Parameters.Count >= 2 ? info.Parameters[1].ToString() : String.Empty;
                    }

                    string msg = String.Format("{0}\r\nPowtórzyć wydruk?", response);
                    // The retry question follows every attempt, whether it succeeded or failed.
                    // Only a Yes loops again, with a fresh ServiceInfo.
                    if (base.DisplayQuery(msg) == DialogResult.Yes)
                    {
                        retryPrint = true;
                    }
                } while (retryPrint == true);
            }
        }

        bool ShouldAskAboutDocumentPrinting()
        {
            return _documentsService.IsPrintingDocumentPossibilityAfterRealization();
        }

        public override void Init()
        {
            
        }
    }
}
