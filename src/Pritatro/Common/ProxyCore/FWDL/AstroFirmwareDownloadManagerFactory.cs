using Autofac;

namespace Pritatro.Common.ProxyCore.FWDL
{
    /// <summary>
    /// This class is responsible for creating an instance of the <code>AstroFirmwareDownloadManager</code>.
    /// </summary>
    public class AstroFirmwareDownloadManagerFactory
    {
        /// <summary>
        /// Held so that each manager is resolved from the container and gets its dependencies
        /// injected.
        /// </summary>
        private readonly ILifetimeScope _containerScope;

        /// <summary>
        /// Constructor for the factory class. It sets the private <code>ILifetimeScope</code> member 
        /// object with a copy of the passed in parameter, which is the Autofac application container.
        /// </summary>
        /// <param name="containerScope">The Autofac IoC container that is used by the Proxy for object creation.</param>
        public AstroFirmwareDownloadManagerFactory(ILifetimeScope containerScope)
        {
            _containerScope = containerScope;
        }

        /// <summary>
        /// This function creates and returns an object of the class type 
        /// <code>AstroFirmwareDownloadManager</code> using the IoC container. 
        /// It is responsible for the creation of the FWDL Manager.
        /// </summary>
        /// <returns>Returns and object of class type <code>AstroFirmwareDownloadManager</code></returns>
        public ASTRO_FWDL_Manager CreateAstroFirmwareDownloadManager()
        {
            // How many instances this returns depends on how ASTRO_FWDL_Manager is registered in
            // the container.
            return _containerScope.Resolve<ASTRO_FWDL_Manager>();
        }
    }
}
