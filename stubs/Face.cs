// Stand-in for the Face module's options (Zalvotia.Ics.Face, another module of the product).
namespace Zalvotia.Ics.Face.Units;

public class FaceModuleOptions
{
    public List<FaceModuleOptionsItem> ModuleContributors { get; } = [];
}
public record FaceModuleOptionsItem(string Name, string DisplayName);
