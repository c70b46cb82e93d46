/*
 * Base view model that raises PropertyChanged for bound properties and exposes close, save and
 * delete commands, each built lazily and cached. Subclasses override Save, Delete, their Can
 * checks and the SetModel and SetParent hooks, all of which do nothing here. SetUp announces
 * creation through ViewModelCreated. Dispose hands the instance back to ViewModelManager. Update
 * passes along a chain of parent view models, found through the id held in ViewModelReference.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Projecturo.Connectivity;
using Projecturo.ProjecturoClient.Command;
using Projecturo.ProjecturoClient.ViewModel;
using Unity;

namespace Projecturo.ProjecturoClient.ViewModel
{
    public class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Each instance gets its own reference, created with the object; Update reads its
        /// ParentViewModelId to find the parent.
        /// </summary>
        private readonly ViewModelReference viewModelReference = new ViewModelReference();
        public virtual string DisplayName { get; protected set; }

        /// <summary>
        /// Set by the container that ViewModelManager creates the view model from.
        /// </summary>
        [Dependency]
        public IConnectivity Connectivity { get; set; }

        private string message;
        /// <summary>
        /// What the view tells the user, such as why a sign-in or a save failed.
        /// </summary>
        public string Message
        {
            get { return message; }
            protected set
            {
                message = value;
                OnPropertyChanged("Message");
            }
        }


        private DelegateCommand closeCommand;
        public ICommand CloseCommand
        {
            get
            {
                // The command is built on first read and cached, so every binding gets the same
                // instance.
                if (closeCommand == null)
                {
                    closeCommand = new DelegateCommand(OnCloseRequested);
                }
                return closeCommand;
            }
        }

        public event EventHandler CloseRequested;
        private void OnCloseRequested()
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a NullReferenceException.
            var handler = this.CloseRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }


        private DelegateCommand saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                {
                    // CanSave is passed with Save, so overriding these two methods is how a
                    // subclass gives the command its behaviour.
                    saveCommand = new DelegateCommand(Save, CanSave);
                }
                return saveCommand;
            }
        }

        /// <summary>
        /// Does nothing by default; SaveCommand runs whichever override a subclass supplies.
        /// </summary>
        protected virtual void Save()
        {

        }

        protected virtual bool CanSave()
        {
            return true;
        }

        private DelegateCommand deleteCommand;
        public ICommand DeleteCommand
        {
            get
            {
                if (deleteCommand == null)
                {
                    deleteCommand = new DelegateCommand(Delete, CanDelete);
                }
                return deleteCommand;
            }
        }

        protected virtual void Delete()
        {
            
        }

        protected virtual bool CanDelete()
        {
            return true;
        }


        public event EventHandler ViewModelCreated;
        protected virtual void OnViewModelCreated()
        {
            var handler = this.ViewModelCreated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public ViewModelReference ViewModelReference
        {
            get { return viewModelReference; }
        }
        /// <summary>
        /// An override that skips this base call means ViewModelCreated is never raised for that
        /// view model.
        /// </summary>
        public virtual void SetUp()
        {
            OnViewModelCreated();
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;


        // IDisposable
        public void Dispose()
        {
            this.OnDispose();
        }

        /// <summary>
        /// Overrides need to call this base, or ReleaseViewModel is never called for the instance.
        /// </summary>
        protected virtual void OnDispose()
        {
            ViewModelManager.Instance.ReleaseViewModel(this);
        }


        // Methods
        public virtual void SetModel(long id)
        {
        }

        public virtual void SetModel(Object model)
        {
        }
        public virtual void SetParent(Object parent)
        {
        }
        public virtual void Update()
        {
            // Looks up the parent by id and calls its Update, which repeats the lookup for its own
            // parent. For example, the chain goes child, then parent, then root, and stops when
            // GetViewModel returns null.
            ViewModelBase viewModel = ViewModelManager.Instance.GetViewModel(this.ViewModelReference.ParentViewModelId);
            if (viewModel != null) viewModel.Update();
        }
    }
}
