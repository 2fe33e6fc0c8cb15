/*
 * Checks that loading GantryWebSharedModule adds exactly one Face contributor, and that its
 * assembly becomes an MVC application part whose mapper resolves.
 */
#:package xunit.v3@3.2.2
#:project ../src/Zalvotia.Ics.Gantry.Web.Shared
using AutoMapper;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Xunit;
using Zalvotia.Ics.Face.Units;
using Zalvotia.Ics.Gantry.WebApp;

public class GantryWebSharedModuleTests
{
    readonly ServiceCollection services = new();
    /// <summary>
    /// xUnit creates a new instance for each fact, so every test loads modules into its own
    /// collection.
    /// </summary>
    public GantryWebSharedModuleTests() => services.AddApplication<GantryWebSharedModule>();
    [Fact]
    public void FaceModuleLearnsOfGantryFaceRecords() => Assert.Equal(
        new FaceModuleOptionsItem("Gantry", "Gantry face records"),
        Assert.Single(services.GetRequiredService<IOptions<FaceModuleOptions>>().Value.ModuleContributors));
    [Fact]
    public void AssemblyIsApplicationPartAndMapsLoad()
    {
        Assert.Contains(services.GetRequiredService<ApplicationPartManager>().ApplicationParts, part => part.Name == "Zalvotia.Ics.Gantry.Web.Shared");
        // Resolving runs the mapper factory, which throws and fails this test if a requested
        // configuration validation fails.
        services.GetRequiredService<IMapper>();
    }
}
