/*
 * Empty AutoMapper profile that defines no mappings, so scanning it adds none.
 */
using AutoMapper;

namespace Zalvotia.Ics.Gantry.Web;

public class GantryWebSharedAutoMapperProfile : Profile
{
    public GantryWebSharedAutoMapperProfile() { }
}
