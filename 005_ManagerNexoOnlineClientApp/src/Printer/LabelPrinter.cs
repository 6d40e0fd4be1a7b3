/*
 * Prints a product label by loading a template file and a markers file from configured paths.
 * LabelGenerator fills the template with the label data, and the resulting text is encoded to
 * bytes and sent through a transmitter built from TransmissionParameters. Any exception in these
 * steps is caught and recorded in IsError and Error instead of being thrown to the caller.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Common;
using Transmission;
using ProductLabel;

namespace ManagerNexoOnline.ClientApp.Printer
{
    class LabelPrinter
    {
        /// <summary>
        /// Set only when a failure occurs; a later successful Print call does not clear it.
        /// </summary>
        public bool IsError { get; private set; }
        public string Error {get; private set; }

        public void Print(ILabelData labelData)
        {
            try
            {
                // The label is fully prepared before a transmitter is requested, so a template or
                // markers failure happens before any transmitter is obtained.
                var preparedLabel = PrepareLabel(labelData);
                var printer = GetTransmitter();
                printer.Send(preparedLabel);
            }
            catch (System.Exception ex)
            {
                ErrorOccured(ex.Message);
            }
        }

        private void ErrorOccured(string error)
        {
            IsError = true;
            Error = error;
        }

        private byte[] PrepareLabel(ILabelData labelData)
        {
            var templateFile = GetTemplateFilePath();
            var template = new LoadingTemplate(templateFile).Get();
            var markersFile = GetMarkersFilePath();
            var markers = new LoadingMarkers(markersFile).Get();
            var labelGenerator = new LabelGenerator(markers);
            // The template is passed by ref, and GetLabel writes the filled text back into it
            // before encoding.
            labelGenerator.GetLabel(labelData, ref template);
            var templateByte = new StringToByteArray().Convert(template);

            return templateByte;
        }

        private string GetTemplateFilePath()
        {
            string path = Parametry.LabelPrinterTemplatesCatalog;
            string templateFileName = Parametry.LabelPrinterTemplate;
            return new FullPath().Get(path, templateFileName);
        }

        private string GetMarkersFilePath()
        {
            string markersFileName = Parametry.LabelPrinterMarkersFile;
            // Unlike the template path, the markers file name is passed to FullPath without a
            // catalog.
            return new FullPath().Get(markersFileName);
        }

        private ITransmitter GetTransmitter()
        {
            var transmissionParameters = new TransmissionParameters();
            var printer = new Transmission.Transmission(transmissionParameters).GetTransmitter();

            return printer;
        }
    }
}
