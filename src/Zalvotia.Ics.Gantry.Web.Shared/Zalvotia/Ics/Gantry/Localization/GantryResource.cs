/*
 * Declares an empty class that carries no members, only a type.
 */
namespace Zalvotia.Ics.Gantry.Localization;

public class GantryResource;
