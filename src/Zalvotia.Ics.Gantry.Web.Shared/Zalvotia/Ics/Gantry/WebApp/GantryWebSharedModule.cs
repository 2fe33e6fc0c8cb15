/*
 * Wires the shared Gantry web assembly into an ABP application, after the HTTP API, shared theme
 * and AutoMapper modules it depends on have configured. Pre-configuration makes data-annotation
 * messages in this assembly localize through GantryResource and adds the assembly to MVC as an
 * application part. Configuration then serves the assembly's embedded files through the virtual
 * file system and registers AutoMapper-based object mapping with validated maps. It also adds a
 * "Gantry" contributor to the face module options, labelled with localized menu text.
 */
using Zalvotia.Ics.Face.Units;
using Zalvotia.Ics.Gantry.Localization;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.Gantry.WebApp;

[DependsOn(
    typeof(GantryHttpApiModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
)]
public class GantryWebSharedModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(
                typeof(GantryResource),
                typeof(GantryWebSharedModule).Assembly
            );
        });

        // The IfNotExists call adds this assembly as an MVC part only if it has not been added
        // already.
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(GantryWebSharedModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<GantryWebSharedModule>();
        });

        context.Services.AddAutoMapperObjectMapper<GantryWebSharedModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate: true, the scanned maps are checked for configuration errors rather
            // than accepted as they stand.
            options.AddMaps<GantryWebSharedModule>(validate: true);
        });

        Configure<FaceModuleOptions>(options =>
        {
            // The localizer is resolved directly from the service collection while the options are
            // being built, and the label is looked up under the key Menu:GantryFaceRecord.
            var stringLocalizer =
                context.Services.GetRequiredService<IStringLocalizer<GantryResource>>();
            options.ModuleContributors.Add(
                new FaceModuleOptionsItem("Gantry", stringLocalizer["Menu:GantryFaceRecord"])
            );
        });
    }
}
