/*
 * Task 2 of the price checker. It maps the given product to label data and sends it to a label
 * printer, then reports either the printer's error or a note that the data was sent.
 */
using MVVMMVC;
using ProductLabel;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Printer;

namespace ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Tasks
{
    class PrintLabelTask : BaseTaskPart
    {
        public PrintLabelTask()
        {
            TaskId = 2;
        }

        public override void Execute(object[] parameters)
        {
            var productPresentation = (Product)parameters[0];
            ILabelData label = new ProductToLabelDataMapper().Get(productPresentation);

            var labelPrinter = new LabelPrinter();
            labelPrinter.Print(label);

            // Errors are read from the printer object after Print rather than caught; on error the
            // message is shown with the error flag and the success note is skipped.
            if (labelPrinter.IsError)
            {
                string message = string.Format("Wystąpił błąd podczas wydruku etykiety: \r\n{0}", labelPrinter.Error);
                DisplayInfo(message, true);
                return;
            }

            string info = string.Format("Wysłano dane do urządzenia");
            DisplayInfo(info, false);
        }

        public override void Init() { }
    }
}
