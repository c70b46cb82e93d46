/*
 * Gives applications one entry point to authentication and storage. Each is created through the
 * injected Unity container on first access, then cached in its field so later reads return the
 * same instance.
 */
using Unity;
using Neits.Common;
using Neits.PersistenceService;
using Neits.UserService;
using Projecturo.Model;

namespace Projecturo.Connectivity
{
    /// <summary>
    /// This class catches every communication between the applications and the services and repositories.
    /// </summary>
    public class Connectivity : IConnectivity
    {
        private IAuthentication authentication;
        private IStorage storage;

        /// <summary>
        /// Both properties resolve through this container, so it must be injected before either is
        /// read.
        /// </summary>
        [Dependency]
		public IUnityContainer UnityContainer { get; set; }

        #region IConnectivity implementation

        public IAuthentication Authentication
        {
            get
            {
			    if (authentication == null) {
                    authentication = UnityContainer.Resolve<IAuthentication>();
			        // BuildUp fills the resolved object's [Dependency] properties, such as its
			        // user service, before it is cached.
			        authentication = UnityContainer.BuildUp<IAuthentication>(authentication);
                }

				return authentication;
			}
		}

        public IStorage Storage
        {
            get
            {
				if (storage == null) {
                    storage = UnityContainer.Resolve<IStorage>();
					storage = UnityContainer.BuildUp<IStorage>(storage);
				}

				return storage;
			}
		}

        #endregion
    }
}
