/*
 * Lists five security stages. Unconfigured, the zero value, is the default.
 */
namespace Opc.Ua.Gds.Server.Onboarding;

public enum ProvisionableDeviceSecurityStage
{
    Unconfigured,
    Installing,
    Installed,
    Resetting,
    Configuring
}
