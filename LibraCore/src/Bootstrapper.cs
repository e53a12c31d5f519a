/*
 * Builds the dependency registrations for the core layer and returns the builder without building
 * it, so a caller can add platform registrations and build the container itself. Services and
 * screen view models are registered as singletons, so every navigation to a screen reuses one view
 * model instance. That is why the onboarding and profile view models reload their values from the
 * profile in OnActivated.
 */
namespace Libra.Core
{
    using Libra.Core.IoC;
    using Libra.Core.Model;
    using Libra.Core.Service;
    using Libra.Core.ViewModel.Food;
    using Libra.Core.ViewModel.Home;
    using Libra.Core.ViewModel.Journal;
    using Libra.Core.ViewModel.Onboarding;
    using Libra.Core.ViewModel.Profile;
    using MvvmMobile.Core.Common;
    public static class Bootstrapper
    {
        public static IContainerBuilder Init()
        {
            // Init returns this builder unbuilt. The view models below also ask for INavigation,
            // IPlatformService and IAnalyticsService, none of which is registered in this method.
            var builder = new AutofacContainerBuilder();

            // services
            builder.RegisterSingleton<ILoggerService, LoggerService>();
            builder.RegisterSingleton<IMapperService, MapperService>();
            builder.RegisterSingleton<IRealmService, RealmService>();
            builder.RegisterSingleton<IProfileService, ProfileService>();
            builder.RegisterSingleton<IFoodService, FoodService>();
            builder.RegisterSingleton<IJournalService, JournalService>();

            // view models
            builder.RegisterSingleton<IHomeViewModel, HomeViewModel>();
            builder.RegisterSingleton<IFoodViewModel, FoodViewModel>();
            builder.RegisterSingleton<ISearchFoodViewModel, SearchFoodViewModel>();
            builder.RegisterSingleton<IEnterFoodWeightViewModel, EnterFoodWeightViewModel>();
            builder.RegisterSingleton<IMealDetailsViewModel, MealDetailsViewModel>();
            builder.RegisterSingleton<IJournalViewModel, JournalViewModel>();
            builder.RegisterSingleton<IProfileViewModel, ProfileViewModel>();
            builder.RegisterSingleton<IOnboardingBornViewModel, OnboardingBornViewModel>();
            builder.RegisterSingleton<IOnboardingDoneViewModel, OnboardingDoneViewModel>();
            builder.RegisterSingleton<IOnboardingHeightViewModel, OnboardingHeightViewModel>();
            builder.RegisterSingleton<IOnboardingHowActiveViewModel, OnboardingHowActiveViewModel>();
            builder.RegisterSingleton<IOnboardingHowActiveInfoViewModel, OnboardingHowActiveInfoViewModel>();
            builder.RegisterSingleton<IOnboardingSexViewModel, OnboardingSexViewModel>();
            builder.RegisterSingleton<IOnboardingStartViewModel, OnboardingStartViewModel>();
            builder.RegisterSingleton<IOnboardingWeightViewModel, OnboardingWeightViewModel>();

            // payloads
            builder.Register<IFoodPayload, FoodPayload>();
            // The payload registrations here and just above use Register rather than
            // RegisterSingleton, unlike every service and view model in this method.
            builder.Register<IWeightPayload, WeightPayload>();
            builder.Register<IJournalItemsPayload, JournalItemsPayload>();

            return builder;
        }
    }
}
