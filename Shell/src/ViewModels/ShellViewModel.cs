/*
 * Presentation logic for the shell window: on construction it creates the exit command and then
 * loads every module listed in a XAML module catalog. User actions in the shell are relayed to
 * modules by publishing events through the shared event aggregator, and the exit command shuts the
 * application down.
 */
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Commands;
using Shell.Services;
using System;
using Common.Events;
using Module1;
using Module3;
using System.ComponentModel;
using Common.Base;

namespace Shell.ViewModels
{
    public class ShellViewModel: INotifyPropertyChanged
    {
        private readonly IModuleManager _moduleManager;

        public ShellViewModel(IEventAggregator eventAggregator, IModuleManager moduleManager, IShellService shellService)
        {
            _eventAggregator = eventAggregator;
            _moduleManager = moduleManager;
            _shellService=shellService;

            InitializeCommands();
            LoadModules();
        }

        private void LoadModules()
        {
            // The catalog is read from a XAML resource compiled into the Shell assembly, addressed
            // by a relative component URI.
            var catalog = ModuleCatalog.CreateFromXaml(new Uri("/Shell;component/ModuleCatalog.xaml", UriKind.Relative));

            foreach (ModuleInfo module in catalog.Modules)
            {
                // Modules are loaded by name in the order the catalog lists them.
                _moduleManager.LoadModule(module.ModuleName);
            }
        }

        private void InitializeCommands()
        {
            ExitCommand = new DelegateCommand<object>(AppExit, CanAppExit);
        }

        public void OnCloseViewClicked(object viewModel)
        {
            // Only objects deriving from ViewModelBase publish; any other object, including null,
            // fails the type test and nothing is sent.
            if (viewModel is ViewModelBase viewModelBase)
                _eventAggregator.GetEvent<CloseViewEvent>().Publish(viewModelBase.ModuleName);
        }

        public void TurnOnModule1Clicked(string name)
        {
            _eventAggregator.GetEvent<TurnOnModuleEvent>().Publish(name);
        }

        public void Module3_SwitchEvent(string name)
        {
            _eventAggregator.GetEvent<Module3_SwitchEvent>().Publish(name);
        }

        public DelegateCommand<object> ExitCommand { get; private set; }

        private readonly IEventAggregator _eventAggregator;
        private readonly IShellService _shellService;
        public event PropertyChangedEventHandler PropertyChanged;

        private void AppExit(object commandArg)
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Always true, so ExitCommand is always enabled.
        /// </summary>
        private bool CanAppExit(object commandArg)
        {
            return true;
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
