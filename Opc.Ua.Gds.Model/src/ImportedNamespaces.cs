// Some generated files of the model import these namespaces; nothing of this assembly lives in
// them, so they are only declared here, so that the using directives resolve.

namespace Opc.Ua.Types
{
}

namespace Opc.Ua.Encoders
{
}
