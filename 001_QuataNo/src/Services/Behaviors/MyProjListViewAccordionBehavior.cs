/*
 * When attached to a page, this behavior finds the page's list view named projListView, fills it
 * with the bid node's children and subscribes to item taps. OnDetachingFrom removes that
 * subscription so the list view no longer holds the handler.
 */
using Xamarin.Forms;
using Syncfusion.ListView.XForms;


namespace QuataNo.Services.Behaviors
{
    class MyProjListViewAccordionBehavior : Behavior<ContentPage>
    {
        /// <summary>
        /// Kept from attach time so detach removes the handler from the same list view it was added
        /// to.
        /// </summary>
        SfListView listview;

        QuataNo.Models.DataModel.BidNode _bidNode;
        public MyProjListViewAccordionBehavior()
        {

        }


        protected override void OnAttachedTo(ContentPage bindable)
        {
            listview = bindable.FindByName<SfListView>("projListView");
            
            listview.ItemsSource = _bidNode?.Children;
            listview.ItemTapped += ListView_ItemTapped;
        }

        protected override void OnDetachingFrom(ContentPage bindable)
        {
            listview.ItemTapped -= ListView_ItemTapped;
        }

        void ListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
        }
    }
}
