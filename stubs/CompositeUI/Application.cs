// Stand-in for the Composite UI Application Block's start (CabApplication, ModuleInit, the
// authentication service contract and the ProfileCatalog.xml module loader): creates the root
// WorkItem, lets the application add services, authenticates, loads the modules named in
// ProfileCatalog.xml beside the exe and starts.
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.UIElements;

namespace Microsoft.Practices.CompositeUI.Services
{
    public interface IAuthenticationService
    {
        void Authenticate();
    }
}

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// Base of a module's entry class: built with injection in the root WorkItem, then Load is
    /// called.
    /// </summary>
    public class ModuleInit
    {
        public virtual void Load()
        {
        }
    }

    public abstract class CabApplication<TWorkItem> where TWorkItem : WorkItem, new()
    {
        private const string CatalogFileName = "ProfileCatalog.xml";

        private TWorkItem _rootWorkItem;

        public TWorkItem RootWorkItem
        {
            get { return _rootWorkItem; }
        }

        /// <summary>
        /// AddServices, Authenticate, OnRootWorkItemInitialized (the shell), the modules, Start.
        /// </summary>
        public void Run()
        {
            _rootWorkItem = new TWorkItem();
            _rootWorkItem.BuildUp(_rootWorkItem, null);
            _rootWorkItem.Services.Add<IUIElementAdapterFactoryCatalog>(new UIElementAdapterFactoryCatalog());
            AddServices();
            IAuthenticationService authentication = _rootWorkItem.Services.Get<IAuthenticationService>();
            if (authentication != null)
            {
                authentication.Authenticate();
            }
            OnRootWorkItemInitialized();
            LoadModules();
            Start();
        }

        protected virtual void AddServices()
        {
        }

        protected virtual void OnRootWorkItemInitialized()
        {
        }

        protected abstract void Start();

        /// <summary>
        /// Each ModuleInfo AssemblyFile of the catalog, relative to the exe's folder: every
        /// ModuleInit type in it is added to the root WorkItem, then Load.
        /// </summary>
        private void LoadModules()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string catalog = Path.Combine(folder, CatalogFileName);
            if (!File.Exists(catalog))
            {
                return;
            }
            XmlDocument document = new XmlDocument();
            document.Load(catalog);
            foreach (XmlElement moduleInfo in document.SelectNodes("//*[local-name()='ModuleInfo']"))
            {
                Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, moduleInfo.GetAttribute("AssemblyFile")));
                foreach (Type type in assembly.GetExportedTypes())
                {
                    if (!type.IsAbstract && typeof(ModuleInit).IsAssignableFrom(type))
                    {
                        ModuleInit module = (ModuleInit)_rootWorkItem.AddNew(type, null, null);
                        module.Load();
                    }
                }
            }
        }
    }
}
