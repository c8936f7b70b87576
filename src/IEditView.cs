/*
 * Contract for an edit view that the program's forms can ask to refresh their contents, show a
 * route, and filter or unfilter a discount list. Several update methods also take an IEditView as
 * a parameter.
 */
using FluentTest;
using System.Collections.Generic;
using TrainBill.Models;
using TrainBill.ModelViews;

namespace TrainBill
{
    public interface IEditView
    {
        void UpdateStaffViewModel(IEditView view, KundenModelView kundenSelectedByUser);

        void UpdateTicketViewModel(IEditView view, List<TicketModel> TicketList);
        void SetupContent();
        void UpdateGUI();
        void DisplayRoute(StreckenModel streckenselectedByUser);
        void UpdateTransportViewModel(IEditView view, StreckenModel streckenselectedByUser);
        void UpdateDiscountList();
        void UpdateLastUserView();
        void UpdateSelectedStaffView();
        void AddFilterForDiscountList(List<Rabatt> selectedItem);

        void RemoveFilterForDiscountList();
    }
}
