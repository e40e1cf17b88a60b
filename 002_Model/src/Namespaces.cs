// Namespaces that using lines of the SDK name but that hold no type of this build.
namespace eBay.SDK.Api {}
namespace eBay.SDK.Call {}
namespace eBay.SDK.Configuration {}
namespace eBay.SDK.Security {}
namespace eBay.SDK.Model.Authentication {}
namespace eBay.SDK.Model.Common {}
namespace eBay.SDK.Model.Listing {}
namespace eBay.SDK.Model.Transaction {}
