// Stand-in for the ABP framework (Volo.Abp): what GantryWebSharedModule and its host call.
using System.Reflection;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Volo.Abp.Modularity
{
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute { public Type[] DependedTypes => dependedTypes; }
    public record ServiceConfigurationContext(IServiceCollection Services);
    public abstract class AbpModule
    {
        internal IServiceCollection Services;
        public virtual void PreConfigureServices(ServiceConfigurationContext context) { }
        public virtual void ConfigureServices(ServiceConfigurationContext context) { }
        /// <summary>
        /// Runs the action at once on the instance resolved from a freshly built provider, unlike
        /// ABP, which queues pre-configure actions for later reading.
        /// </summary>
        protected void PreConfigure<T>(Action<T> configureAction) => configureAction(Services.GetRequiredService<T>());
        protected void Configure<T>(Action<T> configureAction) where T : class => Services.Configure(configureAction);
    }
}
namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions : Dictionary<Assembly, Type> { public void AddAssemblyResource(Type resourceType, Assembly assembly) => this[assembly] = resourceType; }
}
namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void PreConfigureServices(ServiceConfigurationContext context) => context.Services
            .AddSingleton(context.Services.AddMvc().AddDataAnnotationsLocalization())
            .AddSingleton(new AbpMvcDataAnnotationsLocalizationOptions());
    }
}
namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions { public List<Assembly> FileSets { get; } = []; }
}
namespace Volo.Abp.AutoMapper
{
    /// <summary>
    /// Registers nothing, unlike ABP's AutoMapper module, which sets up object mapping services in
    /// its own ConfigureServices.
    /// </summary>
    public class AbpAutoMapperModule : AbpModule;
    public class AbpAutoMapperOptions : List<(Assembly Assembly, bool Validate)> { public void AddMaps<TModule>(bool validate = false) => Add((typeof(TModule).Assembly, validate)); }
}
namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpExtensions
    {
        public static void AddApplication<TModule>(this IServiceCollection services) where TModule : AbpModule
        {
            var modules = new List<AbpModule>();
            void Load(Type moduleType)
            {
                foreach (var dependedType in moduleType.GetCustomAttribute<DependsOnAttribute>()?.DependedTypes ?? []) Load(dependedType);
                if (!modules.Any(module => module.GetType() == moduleType)) modules.Add((AbpModule)Activator.CreateInstance(moduleType));
            }
            Load(typeof(TModule));
            modules.ForEach(module => module.Services = services);
            modules.ForEach(module => module.PreConfigureServices(new(services)));
            // Only the pre-configure and configure phases run, unlike ABP, which also calls
            // PostConfigureServices on every module.
            modules.ForEach(module => module.ConfigureServices(new(services)));
        }
        public static T GetRequiredService<T>(this IServiceCollection services) => services.BuildServiceProvider().GetRequiredService<T>();
        public static void AddEmbedded<T>(this List<Assembly> fileSets) => fileSets.Add(typeof(T).Assembly);
        public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly) =>
            builder.PartManager.ApplicationParts.Any(part => part.Name == assembly.GetName().Name) ? builder : builder.AddApplicationPart(assembly);
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) => services.AddSingleton(provider =>
        {
            var maps = provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
            var configuration = new MapperConfiguration(expression => expression.AddMaps(maps.Select(map => map.Assembly)));
            if (maps.Any(map => map.Validate)) configuration.AssertConfigurationIsValid();
            return configuration.CreateMapper();
        });
    }
}
