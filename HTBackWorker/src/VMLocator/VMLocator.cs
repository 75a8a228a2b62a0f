/*
 * Each view makes its locator with new and takes its view model from it. The view models register
 * Messenger handlers, so there is one instance of each for the whole program, kept by SimpleIoc.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;

namespace HTBackWorker.VMLocator
{
    /// <summary>
    /// 视图模型定位: the one instance of a view model.
    /// </summary>
    public static class ViewModelLocator
    {
        static ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
        }

        /// <summary>
        /// Registers the view model on first use and returns its one instance.
        /// </summary>
        public static T Get<T>() where T : class
        {
            if (!SimpleIoc.Default.IsRegistered<T>())
            {
                SimpleIoc.Default.Register<T>();
            }
            return ServiceLocator.Current.GetInstance<T>();
        }
    }

    public class PropertyVMLocator
    {
        public PropertyViewModel PropertyVM { get { return ViewModelLocator.Get<PropertyViewModel>(); } }
    }

    public class PropVMLocator
    {
        public PropViewModel PropVM { get { return ViewModelLocator.Get<PropViewModel>(); } }
    }

    public class RelationVMLocator
    {
        public RelationViewModel RelationVM { get { return ViewModelLocator.Get<RelationViewModel>(); } }
    }

    public class SchoolVMLocator
    {
        public SchoolViewModel SchoolVM { get { return ViewModelLocator.Get<SchoolViewModel>(); } }
    }

    public class PortraitVMLocator
    {
        public PortraitViewModel PortraitVM { get { return ViewModelLocator.Get<PortraitViewModel>(); } }
    }
}
