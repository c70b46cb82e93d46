/*
 * Creates view models from one Unity container that maps each model type's full name to a view
 * model class. Each created view model gets a new id and is kept in a dictionary until it is
 * released. Ids count up from 1 and are not reused, so 0 never names a kept view model.
 * Connectivity, authentication, storage and the user service are registered without a lifetime, so
 * Unity builds new ones on each resolve. The persistence service is registered as a singleton and
 * so is shared.
 */
using System;
using System.Collections.Generic;
using Neits.PersistenceService;
using Neits.UserService;
using Projecturo.Connectivity;
using Projecturo.Model;
using Unity;

namespace Projecturo.ProjecturoClient.ViewModel
{
    /// <summary>
    /// Creates the view model that shows a model type, from one Unity container, and keeps each
    /// created view model under its id until it is released.
    /// </summary>
    public class ViewModelManager
    {
        private static readonly ViewModelManager instance = new ViewModelManager();
        private readonly IUnityContainer container = new UnityContainer();
        private readonly Dictionary<long, ViewModelBase> viewModels = new Dictionary<long, ViewModelBase>();
        private long lastViewModelId;

        private ViewModelManager()
        {
            container.RegisterType<IConnectivity, Connectivity.Connectivity>();
            container.RegisterType<IAuthentication, Authentication>();
            container.RegisterType<IStorage, Storage>();
            container.RegisterType<IUserService, UserService>();
            // One persistence service for the whole container, shared by every storage and user
            // service it builds.
            container.RegisterSingleton<IPersistenceService, PersistenceService>();
            // The name is the model type's full name, which CreateViewModel passes to Resolve.
            container.RegisterType<ViewModelBase, LoginViewModel>(typeof(LoginInformation).FullName);
            container.RegisterType<ViewModelBase, UserManagementViewModel>(typeof(UserManagement).FullName);
            container.RegisterType<ViewModelBase, UserProfilViewModel>(typeof(UserProfil).FullName);
        }

        public static ViewModelManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The view model is registered under the full name of the model type it shows.
        /// </summary>
        public ViewModelBase CreateViewModel(Type modelType)
        {
            ViewModelBase viewModel = container.Resolve<ViewModelBase>(modelType.FullName);
            // SetUp runs only after the id is set and the view model is stored, so both are in
            // place during it. The first view model created gets 1.
            viewModel.ViewModelReference.CurrentViewModelId = ++lastViewModelId;
            viewModels[lastViewModelId] = viewModel;
            viewModel.SetUp();
            return viewModel;
        }

        public ViewModelBase GetViewModel(long id)
        {
            ViewModelBase viewModel;
            // An unknown or already released id gives null.
            return viewModels.TryGetValue(id, out viewModel) ? viewModel : null;
        }

        public void ReleaseViewModel(long id)
        {
            // Removing an unknown id does nothing, and the view model itself is not disposed here.
            viewModels.Remove(id);
        }

        public void ReleaseViewModel(ViewModelBase viewModel)
        {
            ReleaseViewModel(viewModel.ViewModelReference.CurrentViewModelId);
        }
    }
}
