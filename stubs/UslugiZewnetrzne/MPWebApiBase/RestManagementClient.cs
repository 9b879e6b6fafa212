// Stand-in for the maker's SelroTro.UslugiZewnetrzne.MPWebApiBase REST client of the supplier's
// e-service. The sign-in service is not rebuilt: the client only holds the address and the user.
using SelroTro.UslugiZewnetrzne.InboundWebApi.Infrastructure;
using SelroTro.UslugiZewnetrzne.MPWebApiBase.Models;

namespace SelroTro.UslugiZewnetrzne.MPWebApiBase.Models
{
    public class UserRole
    {
        public string Name { get; set; }
        public string Password { get; set; }
        public string Scope { get; set; }
    }
}

namespace SelroTro.UslugiZewnetrzne.MPWebApiBase.Services.ECommerceRestClient
{
    public interface IRestManagementClient { }

    public class RestManagementClient : IRestManagementClient
    {
        private readonly string _adres;
        private readonly EndpointIdentity _identity;
        private readonly UserRole _user;

        public RestManagementClient(string basicUrl, EndpointIdentity identity, UserRole user)
        {
            _adres = basicUrl; _identity = identity; _user = user;
        }
    }
}
