/*
 * Declares a module that overrides no hook, so loading it configures nothing.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Gantry;

public class GantryHttpApiModule : AbpModule;
