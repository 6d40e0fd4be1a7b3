/*
 * Detail model for one document, built on the DocumentViewModel properties. UpdateData copies a
 * document's type, warehouse, contractor, texts and external number and makes the text visible.
 * ClearData puts back empty objects and strings and hides the text.
 */
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsList;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsDetails
{
    public class DocumentDetailsViewModel : DocumentViewModel
    {
        public Boolean _textVisible;

        /// <summary>
        /// Clearing in the constructor means the properties start as empty objects and strings, not
        /// null.
        /// </summary>
        public DocumentDetailsViewModel()
        {
            ClearData();
        }

        public void UpdateData(Document document)
        {
            Type = document.DocumentType;
            Warehouse = document.Warehouse;
            Contractor = document.Contractor;
            Name = document.Name;
            Subtitle = document.Subtitle;
            Comments = document.Comments;
            ExternalNumber = document.ExternalNumber;
            // TextVisible follows the data: it is true after UpdateData and false after ClearData.
            TextVisible = true;
        }

        public void ClearData()
        {
            Type = new DocumentType();
            Warehouse = new Warehouse();
            Contractor = new Contractor();
            Name = String.Empty;
            Subtitle = String.Empty;
            Comments = String.Empty;
            ExternalNumber = String.Empty;
            TextVisible = false;
        }

        public Boolean TextVisible
        {
            get
            {
                return _textVisible;
            }

            set
            {
                _textVisible = value;
                base.OnPropertyChanged("TextVisible");
            }
        }
    }
}
