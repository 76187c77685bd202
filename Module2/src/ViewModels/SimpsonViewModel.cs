using System;
using System.Collections.ObjectModel;

namespace Module2.ViewModels
{
    /// <summary>
    /// Represents the Simpson family e.g. to be shown in a Treeview
    /// </summary>
    public class SimpsonViewModel : Common.CommonViewModel
    {
        string _name;
        /// <summary>
        /// Gets the name of this module (namespace)
        /// </summary>
        public string Name
        {
            get => _name;
            set => _name = value;
        }
        /// <summary>
        /// Children of this module
        /// </summary>
        ObservableCollection<Person> _children;
        /// <summary>
        /// Setters raise no change notification, so a view bound here only sees a collection
        /// replaced before binding.
        /// </summary>
        public ObservableCollection<Person> Children
        {
            get => _children;
            set => _children = value;
        }
        /// <summary>
        /// Constructor ... generates test data
        /// </summary>
        public SimpsonViewModel()
        {
            // Resolves to "Module2", the namespace the module class is declared in.
            Name = typeof(Module2).Namespace;
            // Age is never set here, so every sample person shows 0.
            Children = new ObservableCollection<Person>();
            Children.Add(new Person { Name = "Homer" });
            Children.Add(new Person { Name = "Marge" });
            Children.Add(new Person { Name = "Bart" });
            Children.Add(new Person { Name = "Lisa" });
            Children.Add(new Person { Name = "Maggie" });

        }
    }
    /// <summary>
    /// Single person
    /// </summary>
    public class Person
    {
        string _name;
        public string Name
        {
            get => _name;
            set => _name = value;
        }
        int _age;
        public int Age
        {
            get => _age;
            set => _age = value;
        }
    }
}
