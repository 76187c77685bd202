/*
 * Supplies a title and a hard-coded five-name member list, and owns a single lazily created
 * FlandersView. Each read of View returns that same instance after first removing it from any
 * ContentPresenter that still hosts it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Views=Module1.Views;

namespace Module1.ViewModels
{

    public class FlandersViewModel
    {
		/// <summary>
		/// Cached so repeated View reads never build a second view.
		/// </summary>
		private FrameworkElement view;
		private string title;
		private List<string> members;

		public FlandersViewModel()
		{
			this.Title= "FlandersViewModel";
			
			this.Members = new List<string>();
			this.Members.Add( "Ned");
			this.Members.Add( "Maude");
			this.Members.Add( "Todd");
			this.Members.Add( "Rod");
			this.Members.Add( "Tina");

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
					this.view = new Views.FlandersView();					
				}

				// A WPF element can have only one parent, so the view must be freed before a new
				// host takes it.
				this.DetachFromVisualParent(this.view);

				return this.view;

            }
        }
        protected void DetachFromVisualParent(FrameworkElement visual)
        {
            // Only a ContentPresenter parent is cleared. Any other parent type, or no parent,
            // leaves the view as it is.
            ContentPresenter parent = VisualTreeHelper.GetParent(visual) as ContentPresenter;
            
            if (parent != null)
                parent.Content = null;
        }
    }
}
