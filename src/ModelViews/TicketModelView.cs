/*
 * Holds the application-wide ticket list in a static field that every caller shares. Train_Table
 * copies this list into a Project when it saves.
 */
using System;
using System.Collections.Generic;

using System.IO.IsolatedStorage;

using TrainBill.Models;
using FluentTest;

namespace TrainBill.ModelViews
{
    [Serializable()]
    public class TicketModelView
    {
        private static List<TicketModel> _ticketList = new List<TicketModel>();
        public static List<TicketModel> TicketList 
        { 
            get
            { 
                return _ticketList; 
            }
            set 
            { 
                // Replacing the list changes what later readers see, but copies taken earlier with
                // ToList keep their old contents.
                _ticketList = value; 
            } 
        }

    }
}
