/*
 * Checks a quantity typed as text for a position and, if it is valid, passes the position and the
 * parsed whole number on to the EditPositionQuantity task. Otherwise it shows a message. A value
 * is valid only when it parses as an int and is greater than zero.
 */
using System;

using ManagerNexoOnline.ClientApp.BazaDanych.Models;

using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Tasks
{
    class ValidateQuantityTask : BaseTaskPart
    {
        #region CONSTRUCTORS

         public ValidateQuantityTask()
        {
            TaskId = (int)EditingPositionTasks.ValidateQuantity;
        }
        #endregion
        #region METHODS

         public override void Execute(object[] parameters)
         {
             // parameters[0] must be a Position and parameters[1] a string. The string is
             // validated before the position is cast.
             string quantityAsString = (string)parameters[1];
             string message = string.Empty;
             if (ValidateQuantity(quantityAsString,ref message))
             {
                 var position = (Position)parameters[0];
                 // Safe to parse here because ValidateQuantity returned true. For example, "5"
                 // leads to EditPositionQuantity with quantity 5.
                 var quantity = int.Parse(quantityAsString);
                 base.InvokeTaskExecutedEvent((int)EditingPositionTasks.EditPositionQuantity, position, quantity);
             }
             else
             {
                 base.DisplayInfo(message, true);
             }
         }

         /// <summary>
         /// Returns the first failing rule in message. "abc" or "2.5" gives the format message, "0"
         /// or "-3" gives the greater-than-zero message, and a number beyond int range makes
         /// int.Parse throw, so it also gets the format message.
         /// </summary>
         private bool ValidateQuantity(string quantity,ref string message)
         {
             bool valid = true;
             if (ValidateQuantityAsDigit(quantity))
             {
                 var quantityAsInt = int.Parse(quantity);
                 if (!CheckIfQuantityIsGreaterThanZero(quantityAsInt))
                 {
                     valid = false;
                     message = "Ilość musi być większa od 0";
                 }
             }
             else
             {
                 valid = false;
                 message = "Wybrana ilość ma niepoprawny format";
             }

             return valid;
         }

         /// <summary>
         /// Any exception from int.Parse, including on null, bad format or overflow, counts as not
         /// a number.
         /// </summary>
         private bool ValidateQuantityAsDigit(string quantity)
         {
             bool valid = true;
             try
             {
                 int.Parse(quantity);
             }
             catch (Exception)
             {
                 valid = false;
             }
             return valid;
         }

         private bool CheckIfQuantityIsGreaterThanZero(int quantity)
         {
             return  (quantity > 0);
         }

         public override void Init()
         {
             
         }
        #endregion
    }
}
