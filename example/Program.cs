/*
 * Loads GantryWebSharedModule into a bare service collection, then prints each Face module
 * contributor that loading registered, one per line.
 */
#:project ../src/Zalvotia.Ics.Gantry.Web.Shared
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Zalvotia.Ics.Face.Units;
using Zalvotia.Ics.Gantry.WebApp;

var services = new ServiceCollection();
services.AddApplication<GantryWebSharedModule>();
services.GetRequiredService<IOptions<FaceModuleOptions>>().Value.ModuleContributors.ForEach(Console.WriteLine);
