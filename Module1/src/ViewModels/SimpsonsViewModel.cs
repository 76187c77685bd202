/*
 * Supplies a title and a five-name member list, and hands out one cached SimpsonsView. Reading
 * View creates the view on first use. On every read it also detaches the view from a previous
 * ContentPresenter so the same instance can be shown again.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Views=Module1.Views;

namespace Module1.ViewModels
{

    public class SimpsonsViewModel
    {
		/// <summary>
		/// Stays null until View is first read, then is reused.
		/// </summary>
		private FrameworkElement view;
		private string title;
		private List<string> members;

		public SimpsonsViewModel()
		{
			this.Title= "SimpsonsViewModel";
			
			this.Members = new List<string>();
			this.Members.Add( "Homer");
			this.Members.Add( "Marge");
			this.Members.Add( "Bart");
			this.Members.Add( "Lisa");
			this.Members.Add( "Maggie");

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
					this.view = new Views.SimpsonsView();					
				}

				// Reading View therefore has a side effect: the presenter that last showed the
				// view is emptied.
				this.DetachFromVisualParent(this.view);

				return this.view;

            }
        }
        protected void DetachFromVisualParent(FrameworkElement visual)
        {
            // The parent is cleared only when it is a ContentPresenter. Otherwise nothing changes.
            ContentPresenter parent = VisualTreeHelper.GetParent(visual) as ContentPresenter;
            
            if (parent != null)
                parent.Content = null;
        }
    }
}
