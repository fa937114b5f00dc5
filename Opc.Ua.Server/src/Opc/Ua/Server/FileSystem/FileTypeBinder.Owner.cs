namespace Opc.Ua.Server.FileSystem;

public sealed partial class FileTypeBinder
{
    private sealed partial class Binding
    {
        /// <summary>
        /// A binding made for one session serves only that session.
        /// </summary>
        private void ValidateOwner(NodeId session)
        {
            if (!m_owner.IsNull && m_owner != session)
            {
                throw Error(StatusCodes.BadUserAccessDenied, "The file is bound to another session.");
            }
        }
    }
}
