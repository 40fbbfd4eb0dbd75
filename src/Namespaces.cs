// Stands in for namespaces the code imports whose types are not part of this source.
namespace PelveRen.Api.Models.DTO { }
namespace PelveRen.Api.Models.Enums { }
namespace beldaza.Tools { }
namespace dradato.Services { }
