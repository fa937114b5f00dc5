// The generated client and record files import these namespaces; the types in them belong to
// other parts (the client library, the configuration), so here they are only declared, so
// that the using directives resolve in this assembly.

namespace Opc.Ua.Client
{
}

namespace Opc.Ua.Types
{
}

namespace Opc.Ua.Schema.Types
{
}

namespace Opc.Ua.Security.Certificates
{
}
