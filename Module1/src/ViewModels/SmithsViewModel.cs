/*
 * Supplies a title and a fixed five-name member list, and exposes one lazily built SmithsView.
 * Each View read hands back the same view instance, first unhooking it from any ContentPresenter
 * currently displaying it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Views=Module1.Views;

namespace Module1.ViewModels
{

    public class SmithsViewModel
    {
		/// <summary>
		/// Built once on demand and kept for later reads.
		/// </summary>
		private FrameworkElement view;
		private string title;
		private List<string> members;

		public SmithsViewModel()
		{
			this.Title= "SmithViewModel";
			
			this.Members = new List<string>();
			this.Members.Add( "John");
			this.Members.Add( "Joahn");
			this.Members.Add( "Nick");
			this.Members.Add( "Ann");
			this.Members.Add( "Peter");

		}
		

		public string Title
		{
			get { return this.title; }
			set { this.title= value; }
		}

		public List<string> Members
		{
			get { return this.members; }
			set { this.members= value; }
		}


		public FrameworkElement View
        {
            get
            {
                if (this.view == null)
                {
					this.view = new Views.SmithsView();					
				}

				// Without this step, placing the same element in a second host would fail, because
				// WPF allows it only one parent.
				this.DetachFromVisualParent(this.view);

				return this.view;

            }
        }
        protected void DetachFromVisualParent(FrameworkElement visual)
        {
            // Setting the presenter's Content to null releases the view. Parents of other types
            // are ignored.
            ContentPresenter parent = VisualTreeHelper.GetParent(visual) as ContentPresenter;
            
            if (parent != null)
                parent.Content = null;
        }
    }
}
